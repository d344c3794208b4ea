using FairyGUI;

/// <summary>
/// The purchase window for one item.
/// </summary>
public class SingleItemWin : Window
{
    GButton item;

    public SingleItemWin(GButton item)
    {
        this.item = item;
    }

    protected override void OnInit()
    {
        contentPane = UIPackage.CreateObject("GamePanel", "SingleItemWin").asCom;
        contentPane.GetChild("title").text = item.title;
    }
}
