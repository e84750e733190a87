/*
 * Keeps one cell selected among its siblings: selecting unselects every MMK_Cell under the same
 * parent, then moves this cell last in sibling order and shows its SelectedObj.
 */
using UnityEngine;

public class MMK_Cell : MonoBehaviour
{

    public bool IsSelected;
    public GameObject SelectedObj;
    void Start()
    {
        if (!IsSelected)
        {
            UnSelectCell();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void UnSelectCell()
    {
        if (this.SelectedObj != null)
        {
            this.SelectedObj.SetActive(false);
        }

        this.transform.SetAsFirstSibling();
    }

    public void SelectCell()
    {
        foreach (var cell in this.transform.parent.GetComponentsInChildren<MMK_Cell>())
        {
            cell.UnSelectCell();
        }

        // Must follow the loop, because each UnSelectCell call moves its cell to first.
        this.transform.SetAsLastSibling();
        
        if (this.SelectedObj != null)
        {
            this.SelectedObj.SetActive(true);
        }
    }
}
