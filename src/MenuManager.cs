using UnityEngine;

/// <summary>
/// Switches the visible menu: ShowMenu hides the current menu and the objects listed in
/// disabledObjects, then shows the given one.
/// </summary>
public class MenuManager : MonoBehaviour
{
	public Menu CurrentMenu;
	public GameObject[] disabledObjects;

	public void ShowMenu(GameObject menu)
	{
		if (CurrentMenu != null && CurrentMenu.gameObject != menu)
		{
			CurrentMenu.gameObject.SetActive(false);
		}
		if (disabledObjects != null)
		{
			for (int i = 0; i < disabledObjects.Length; i++)
			{
				if (disabledObjects[i] != null && disabledObjects[i] != menu)
				{
					disabledObjects[i].SetActive(false);
				}
			}
		}

		menu.SetActive(true);
		CurrentMenu = menu.GetComponent<Menu>();
		Debug.Log("Menu shown: " + menu.name);
	}

	public void EnableObject(GameObject obj)
	{
		obj.SetActive(true);
	}

	public void DisableObject(GameObject obj)
	{
		obj.SetActive(false);
	}
}
