using UnityEngine;

/// <summary>
/// Marks a menu's root object; MenuManager keeps the shown one as CurrentMenu.
/// </summary>
public class Menu : MonoBehaviour
{
}
