using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plain data holder for one entry in the sort example.
/// </summary>
public class ITEM // Class is used to store items
{
    public string itemName { get; set;}
    public string itemType { get; set;}
    public int startPos { get; set; }
}

public class SortedItems : MonoBehaviour {

   public List<ITEM> items = new List<ITEM>(); // Create a list of store items
    private void Start()
    {
        items.Add(new ITEM { itemName = "ITEM64", itemType = "ITEMTYPE4", startPos = 4 }); // Custom items I am adding to unsorted list.. just for example
        items.Add(new ITEM { itemName = "ITEM75", itemType = "ITEMTYPE1", startPos = 2 });
        items.Add(new ITEM { itemName = "ITEM05", itemType = "ITEMTYPE1", startPos = 5 });
        items.Add(new ITEM { itemName = "ITEM01", itemType = "ITEMTYPE1", startPos = 1 });



        LogItems("Unsorted");
        // OrderBy is stable, so entries with equal startPos keep insertion order. This gives
        // ITEM01, ITEM75, ITEM64, ITEM05.
        items = items.OrderBy(w => w.startPos).ToList(); // This example is based on startpos of those items...
        LogItems("Sorted"); //similary by using other predefiend functions on list you can do it possible.. 
    }
    /// <summary>
    /// Logs the title, then each item's name, type and start position.
    /// </summary>
    private void LogItems(string title)
    {
        Debug.Log(title);
        for (int i = 0; i < items.Count; i++)
        {
            Debug.Log(items[i].itemName + " " + items[i].itemType + " " + items[i].startPos);
        }
    }
}
