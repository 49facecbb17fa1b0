/*
 * Wraps an XML menu definition as indexable collections. MenuItems reads and edits the child
 * elements of one group element directly, so every add, remove or clear changes the shared
 * XmlDocument, and each lookup builds a new MenuItem over the found element. MenuGroups finds a
 * group anywhere below the menu's start group by matching its ID attribute, descending into each
 * item's first child.
 */
namespace Solrizo.UI.WebControls
{
  using System;
  using System.Xml;
  using System.Collections;

  public class MenuItems: Hashtable{
    private XmlElement _groupNode;
    private MenuGroup _parentGroup;
    private WebMenu _menu;

    public MenuItems(XmlElement GroupNode, WebMenu Menu){
      _groupNode = GroupNode;
      _menu = Menu;
      // Built once so that every MenuItem handed out by this collection shares the same parent
      // group wrapper.
      _parentGroup = new MenuGroup(_groupNode, _menu);
    }

    public MenuItem this [string key]{
      get{
        MenuItem m;
        try{
          // When no child has a matching ID attribute the search returns null, and any exception
          // while building the item is rethrown as a not-found error naming the key.
          m = new MenuItem(FindMenuItemElement(_groupNode, key), _parentGroup, _menu);
        }
        catch{
          throw new Exception("Item '" + key + "' not found.");
        }

        return m;
      } 
    }

    public MenuItem this [int key]{
      get{
        // Accepts a key up to Count - 1; for example, with 3 children key 2 passes and key 3
        // throws.
        if (_groupNode.ChildNodes.Count - 1 >= key)
          return new MenuItem((XmlElement)_groupNode.ChildNodes[key], _parentGroup, _menu);
        else
          throw new Exception("Item [" + key.ToString() + "] not found.");
      }
    }

    public override int Count{
      get{
        return _groupNode.ChildNodes.Count;
      }
    }

    public void Add(MenuItem item){
      _groupNode.AppendChild(item.ItemNode);	
      item.Menu = _menu;
    }

    public MenuItem Add(){
      XmlElement el = _groupNode.OwnerDocument.CreateElement("MenuItem");
      _groupNode.AppendChild(el);
      return new MenuItem(el, _parentGroup, _menu);
    }

    public MenuItem Add(int index){
      XmlElement el = _groupNode.OwnerDocument.CreateElement("MenuItem");
      // InsertBefore places the new element ahead of the child at index; with index equal to
      // Count, ChildNodes returns null and the element is appended at the end.
      _groupNode.InsertBefore(el, _groupNode.ChildNodes[index]);
      return new MenuItem(el, _parentGroup, _menu);
    }

    public void Remove(string key){
      for (int i = 0; i < _groupNode.ChildNodes.Count; i++){
        if (_groupNode.ChildNodes[i].Attributes["ID"] != null && 
          _groupNode.ChildNodes[i].Attributes["ID"].Value == key)
          _groupNode.RemoveChild(_groupNode.ChildNodes[i]);
      }
    }

    public void Remove(int key){
      _groupNode.RemoveChild(_groupNode.ChildNodes[key]);
    }

    public override void Clear(){
      // Walks backwards so that removing a child does not shift the indexes still to be visited.
      for (int i = _groupNode.ChildNodes.Count - 1; i >= 0; i--)
        _groupNode.RemoveChild(_groupNode.ChildNodes[i]);
    }

    private XmlElement FindMenuItemElement(XmlElement ParentGroup, string ItemID){
      for (int i = 0; i < ParentGroup.ChildNodes.Count; i++){
        if (ParentGroup.ChildNodes[i].Attributes["ID"] != null && ParentGroup.ChildNodes[i].Attributes["ID"].Value == ItemID)
          return (XmlElement)ParentGroup.ChildNodes[i];
      }

      return null;
    }
  }

  public class MenuGroups : Hashtable
  {
    private WebMenu _menu;

    public MenuGroups(WebMenu Menu)
    {
      _menu = Menu;
    }

    public MenuGroup this [string key]{
      get{
        MenuGroup rmGroup;
        try{
          rmGroup = new MenuGroup(FindMenuGroupElement(_menu.StartGroupNode, key), _menu);
        }
        catch{
          throw new Exception("Group '" + key + "' not found.");
        }

        return rmGroup;
      } 

      set{
      }

    }

    private XmlElement FindMenuGroupElement(XmlElement curGroup, string GroupID){
      XmlElement foundNode = null;

      if (curGroup.Attributes["ID"] != null && curGroup.Attributes["ID"].Value == GroupID)
        foundNode = curGroup;
      else{
        for (int i = 0; i < curGroup.ChildNodes.Count; i++)
          if (curGroup.ChildNodes[i].HasChildNodes && foundNode == null)
            foundNode = FindMenuGroupElement((XmlElement)curGroup.ChildNodes[i].ChildNodes[0], GroupID);
      }

      return foundNode;
    }
  }
}
