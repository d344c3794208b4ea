/*
 * Shows a FairyGUI weapon picker as a pause overlay whenever the component is enabled, and removes
 * it when disabled. On first enable it builds the view and list once; later enables only refresh
 * every row. Each row is filled by UpdateItem, both from the list's renderer and from the refresh
 * loop. Clicking an owned weapon equips it and asks the interface script to close the panel;
 * clicking any other weapon opens a SingleItemWin for that row.
 */
using FairyGUI;
using UnityEngine;

public class ChoiceWeaponPanel : MonoBehaviour
{
    private GComponent _mainView;
    private GList _list;
    private Window _singleItemWin;
    private int numItems;

    /// <summary>
    /// Set on each enable and cleared by Close, so only the first close request per opening reaches
    /// MainCenter.
    /// </summary>
    private bool autoClose;


    void OnEnable()
    {
        if (_mainView == null)
        {
            //初始化
            Debug.Log("[ChoiceWeaponPanel] ........................OnEnable.................................333333333333333333333333333333333333333333.....");
            _mainView = UIPackage.CreateObject("GamePanel", "ChoiceWeapons").asCom;
            _list = _mainView.GetChild("list").asList;
            _list.onClickItem.Add(__clickItem);
            _list.itemRenderer = RenderListItem;
            // The row count is read once, when the view is first built, from the number of
            // available weapon names.
            numItems = WeaponManager.availableWeapons.Count;
            _list.numItems = numItems;
        }

        //刷新
        UpdateAllItem();

        GRoot.inst.AddChild(_mainView);


        //Hud静音
        Scripts.audioManager.SetAllMusicVolume(0.1f); //Hud静音
        Scripts.audioManager.PlaySFX("Interface/Pause");
    
        autoClose = true;

        // OnDisable checks the same flag before unpausing, so pause and unpause stay paired as
        // long as the flag is unchanged.
        if(Data.pausingAllowed) {
            Scripts.levelScript.PauseGame_NoWin();
        }
    }

    private void Close()
    {
        if (autoClose)
        {
            Scripts.interfaceScript.MainCenter("GamePanel", "ChoiceWeaponPanel", "Close");
            autoClose = false;
        }
    }

    void OnDisable()
    {
        GRoot.inst.RemoveChild(_mainView);


        //Hud取消静音
        Scripts.audioManager.SetAllMusicVolume(1f); //Hud取消静音

        Scripts.audioManager.PlaySFX("Interface/UnPause");

     

        if (Data.pausingAllowed)
        {
            Scripts.levelScript.UnPauseGame_NoWin();
            

        }
    }

    private void RenderListItem(int index, GObject obj)
    {

        GButton item = (GButton)obj;
        UpdateItem(index, item);
    }

    private void UpdateAllItem()
    {
        for (int i = 0; i < _list.numItems; i++)
        {
            GButton item = (GButton)_list.GetChildAt(i);
            UpdateItem(i, item);
        }
    }

    private void UpdateItem(int index, GButton button)
    {
        // The row index is used against both the available weapon names and the hammer's weapons,
        // so both lists must share order and length up to the row count.
        string weaponTitle = WeaponManager.availableWeapons[index];
        button.title = weaponTitle;
        button.icon = UIPackage.GetItemURL("GamePanel", weaponTitle);
        Weapon weapon = Scripts.hammer.weapons[index];
        if (weapon.initialized)
        {
            button.GetChild("ammo").text = weapon.weaponData.ammo.ToString();
        }
        else
        {
            button.GetChild("ammo").text = string.Empty;
        }

        if (index == 0)
            button.GetChild("ammo").text = "999";//? 硬编码！

        bool isBought = ItemManager.IsBought(weaponTitle);



        bool isTemp = ItemManager.IsTemp(weaponTitle);//暂时的！

        if (isTemp)
        {
            button.GetChild("temp").visible = true;
        }
        else
        {
            button.GetChild("temp").visible = false;
        }

        // The lock mask is hidden for bought or temporary weapons and for row 0, which is always
        // usable.
        if (isBought || isTemp || index == 0)
        {
            button.GetChild("mask").visible = false;
        }
        else
        {
            button.GetChild("mask").visible = true;
        }
    }

    private void __clickItem(EventContext context)
    {
        GButton item = (GButton)context.data;

        bool isBought = ItemManager.IsBought(item.title);

        // Only bought weapons and the weapon at index 0 are equipped directly; any other weapon
        // goes to the single-item window.
        if (isBought || WeaponManager.weaponIndex(item.title) == 0)
        {
            Scripts.hammer.SetCurrentWeapon(item.title);
            this.Close();

        }
        else
        {
            _singleItemWin = null;
            if (_singleItemWin == null)
            {
                _singleItemWin = new SingleItemWin(item);
            }
            _singleItemWin.Show();
        }

    }
}
