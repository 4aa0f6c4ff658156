// Stand-in for the game's scene-bundle download from its server: scenes here are built by the
// host, so a request is only recorded and logged.
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleManager : MonoBehaviour
{
    public List<string> requestedScenes = new List<string>();

    public void StartDownloadScene(string sceneName)
    {
        requestedScenes.Add(sceneName);
        Debug.Log("AssetBundleManager: download of scene " + sceneName + " requested");
    }
}
