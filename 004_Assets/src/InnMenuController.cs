/*
 * Hides every menu object in its Menus list at once.
 */
using System.Collections.Generic;
using UnityEngine;

public class InnMenuController : MonoBehaviour
{
    public List<GameObject> Menus = new List<GameObject>();

    public void HideAllMenu()
    {
        foreach (GameObject menu in this.Menus)
        {
            menu.SetActive(false);
        }
    }
}
