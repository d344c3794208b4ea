// Stand-in for the FairyGUI library: the members that the scripts and the start use. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FairyGUI;

public delegate void EventCallback1(EventContext context);

public delegate void ListItemRenderer(int index, GObject item);

public class EventContext
{
    public object data;
}

public class EventListener
{
    EventCallback1 callbacks;

    public void Add(EventCallback1 callback)
    {
        callbacks += callback;
    }

    public void Call(object data)
    {
        callbacks?.Invoke(new EventContext { data = data });
    }
}

public class GObject
{
    public string name;
    public string text;
    public bool visible = true;
    public GComponent asCom => this as GComponent;
    public GList asList => this as GList;
}

public class GComponent : GObject
{
    List<GObject> children = new List<GObject>();
    public int numChildren => children.Count;

    public GObject GetChild(string name)
    {
        return children.Find(child => child.name == name);
    }

    public GObject GetChildAt(int index)
    {
        return children[index];
    }

    public void AddChild(GObject child)
    {
        children.Remove(child);
        children.Add(child);
    }

    public void RemoveChild(GObject child)
    {
        children.Remove(child);
    }
}

public class GButton : GComponent
{
    public string title;
    public string icon;
}

public class GList : GComponent
{
    public string defaultItem;
    public ListItemRenderer itemRenderer;
    public EventListener onClickItem = new EventListener();

    public int numItems
    {
        get { return numChildren; }
        set
        {
            // This setter only grows the list. FairyGUI's GList also removes the children beyond
            // the new count.
            for (int i = 0; i < value; i++)
            {
                if (i == numChildren)
                {
                    AddChild(UIPackage.CreateObjectFromURL(defaultItem));
                }
                itemRenderer(i, GetChildAt(i));
            }
        }
    }
}

public class GRoot : GComponent
{
    public static GRoot inst = new GRoot { name = "GRoot" };
}

public class Window : GComponent
{
    public GComponent contentPane;

    protected virtual void OnInit()
    {
    }

    public void Show()
    {
        if (contentPane == null)
        {
            OnInit();
            AddChild(contentPane);
        }
        GRoot.inst.AddChild(this);
    }
}

// UI/NAME.xml holds components and images by name; extension="Button" makes a button.
public static class UIPackage
{
    static Dictionary<string, XElement> packages = new Dictionary<string, XElement>();

    static XElement Item(string pkgName, string resName)
    {
        if (!packages.ContainsKey(pkgName))
        {
            packages[pkgName] = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "UI", pkgName + ".xml")).Root;
        }
        return packages[pkgName].Elements().FirstOrDefault(item => (string)item.Attribute("name") == resName);
    }

    public static string GetItemURL(string pkgName, string resName)
    {
        return Item(pkgName, resName) != null ? "ui://" + pkgName + "/" + resName : null;
    }

    public static GObject CreateObject(string pkgName, string resName)
    {
        // A missing item throws here, where FairyGUI logs an error and returns null.
        return Build(pkgName, Item(pkgName, resName));
    }

    public static GObject CreateObjectFromURL(string url)
    {
        string[] parts = url.Substring("ui://".Length).Split('/');
        return CreateObject(parts[0], parts[1]);
    }

    static GObject Build(string pkgName, XElement xml)
    {
        GObject obj = xml.Name == "list" ? new GList { defaultItem = "ui://" + pkgName + "/" + (string)xml.Attribute("item") }
            : (string)xml.Attribute("extension") == "Button" ? new GButton()
            : xml.Name == "component" ? new GComponent() : new GObject();
        obj.name = (string)xml.Attribute("name");
        foreach (XElement child in xml.Elements())
        {
            obj.asCom.AddChild(Build(pkgName, child));
        }
        return obj;
    }
}
