/*
 * Draws a slide-in Unity IMGUI panel that lets the player pick one stack from a 64-slot inventory
 * and move it into warehouse storage. Start caches the inventory, item database, warehouse data,
 * sound and voice sources by tag. While compItem_1st_flg is set, OnGUI slides the panel in and
 * draws four 16-slot pages through ItemButton_Set16. SlotProcess then shows the chosen item, and a
 * confirmed choice is handed to AddItem before the inventory slot is cleared. The click handlers
 * keep at most one entry of selectShopItem_flg set, select holds its index, and
 * confirmMaterial_flg gates the Yes/No box. Once the flag is cleared, the panel keeps drawing for
 * one second while it slides off to the left.
 */
using Boo.Lang;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;



/// <summary>
/// Must sit on the same GameObject as n_HomeMenu_Main and n_Warehouse_ItemMenu_1st, because Start
/// fetches both with GetComponent on itself rather than by tag.
/// </summary>
[Serializable]
public class n_Warehouse_ItemLeave : MonoBehaviour
{
    /// <summary>
    /// Replaces the cached language index that OnGUI and SlotProcess use to index every
    /// per-language array (item names, descriptions, toStockItem, disp_Cancel, disp_SellingPrice),
    /// so it must be a valid index into all of them.
    /// </summary>
    public virtual void Language_Set_No_Change(int lang_Set_No)
    {
        lang_Set_No_copy = lang_Set_No;
    }

    public virtual void Init_Lang_Set()
    {
        // Copies the index currently held by n_Language_Controll on the Player_Manage object, so
        // the panel opens in the language already chosen there.
        lang_Set_No_copy = ((n_Language_Controll)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Language_Controll))).lang_Set_No;
    }

    public virtual void Cash_SE_AudioSystem()
    {
        // Menu sounds are played through the shared SE_AudioSystem source, not through this
        // object's own audio source.
        pSE_AudioSource_cash = (AudioSource)GameObject.FindGameObjectWithTag("SE_AudioSystem").GetComponent(typeof(AudioSource));
        // Two-step lookup: the n_SE_AudioSystem component on that same object exposes a pMenu_SE
        // object, and its n_pMenu_SE_DB supplies the menuSelect, menuCancel and pageTab clips used
        // throughout OnGUI.
        pMenu_SE_DB_cash = (n_pMenu_SE_DB)((n_SE_AudioSystem)((Component)pSE_AudioSource_cash).GetComponent(typeof(n_SE_AudioSystem))).pMenu_SE.GetComponent(typeof(n_pMenu_SE_DB));
    }

    public virtual void Awake()
    {
        // Starts the panel at x = -1000 so that the first time compItem_1st_flg is set, SmoothDamp
        // slides it in from the left toward 10.57.
        compItem1st_Gr_x = -1000;
        compItemTitle_Gr_y = -200;

        // Page 1 is the default page; the close button restores the same state so the panel
        // reopens there.
        itemPage1_flg = true;
        itemPage2_flg = false;
        itemPage3_flg = false;
        itemPage4_flg = false;
    }
    public virtual void Start()
    {
        // The voice-character selector is found through this tag, and its voiceDB_No later decides
        // which voice set Voice_SE_YesKeeping plays.
        alternateChar_System_Home_Obj_cash = GameObject.FindGameObjectWithTag("AlternateChar_System_EquipShop");
        alternateChar_System_Home_cash = (n_AlternateChar_System_Home)alternateChar_System_Home_Obj_cash.GetComponent(typeof(n_AlternateChar_System_Home));
        voice_DB_cash = (n_Voice_Home_DB)GameObject.FindGameObjectWithTag("VoiceGuild_DB").GetComponent(typeof(n_Voice_Home_DB));

        // The item database is reached through the n_Inventory on Player_Manage; OnGUI passes this
        // field into ItemButton_Set16 and SlotProcess, whose parameter of the same name shadows
        // it.
        dataItem = (n_ItemData)((n_Inventory)GameObject.FindGameObjectWithTag("Player_Manage").GetComponent(typeof(n_Inventory))).database.GetComponent(typeof(n_ItemData));
        homeMenu_Main_cash = (n_HomeMenu_Main)GetComponent(typeof(n_HomeMenu_Main));
        warehouse_ItemMenu_1st_cash = (n_Warehouse_ItemMenu_1st)GetComponent(typeof(n_Warehouse_ItemMenu_1st));

        player_Manage_cash = (GameObject)GameObject.FindGameObjectWithTag("Player_Manage");
        inventory_cash = (n_Inventory)player_Manage_cash.GetComponent(typeof(n_Inventory));
        warehouse_Item_Data_cash = (n_Warehouse_Item_Data)player_Manage_cash.GetComponent(typeof(n_Warehouse_Item_Data));

        // The sound and language caches are filled last; OnGUI reads both on every frame.
        Cash_SE_AudioSystem();
        Init_Lang_Set();
    }
    public virtual void InitSelectItem()
    {
        // Clears every selection flag. With nothing selected, SlotProcess draws only its
        // background and leaves confirmMaterial_flg unchanged, which is why each caller also
        // resets that flag itself.
        int j = 0;

        while (j < selectShopItem_flg.Length)
        {
            selectShopItem_flg[j] = false;
            j++;
        }
    }
    public virtual void CancelItemSlot_ONflg(int id)
    {
        // Clears every flag except the one at id. Callers set that entry to true first, so
        // afterwards only the clicked slot stays selected; an id outside 0..63 would clear them
        // all.
        int i = 0;
        while (i < selectShopItem_flg.Length)
        {
            if (i != id)
            {
                selectShopItem_flg[i] = false;
            }
            i++;
        }
    }


    /// <summary>
    /// Draws one page as a 4x4 grid of 80-pixel cells on a 100-pixel pitch, covering inventory
    /// indexes start_num to start_num+15. Cell k sits at column k % 4 and row k / 4. For example,
    /// start_num 16 with k = 6 is index 22, drawn at (items_x + 200, items_y + 100). The item id
    /// held in itemSlot and quantity arrays must therefore have at least start_num+16 entries.
    /// </summary>
    public virtual void ItemButton_Set16(int start_num, n_ItemData dataItem)
    {


        // The icon comes from the database entry for the item id stored in the slot, so an empty
        // slot with id 0 shows entry 0's icon and can still be clicked.
        if (GUI.Button(new Rect(items_x, items_y, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[start_num]].icon))
        {
            // The select sound plays only when the click changes the selection; clicking an
            // already selected cell is silent.
            if (!selectShopItem_flg[start_num])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            // select records which inventory index the Yes button in OnGUI will move.
            this.select = start_num;
            this.selectShopItem_flg[start_num] = true;

            CancelItemSlot_ONflg(start_num);
        }

        // Drawn after the button so the highlight texture overlays the icon.
        if (selectShopItem_flg[start_num])
            GUI.DrawTexture(new Rect(items_x, items_y, 80, 80), currentSelectItem_Tex);
        // Quantities of zero are left blank; the label sits at +65,+55 inside the cell, near its
        // lower-right corner.
        if (inventory_cash.itemQuantity[start_num] > 0)
            GUI.Label(new Rect(items_x + 65, items_y + 55, 40, 40), inventory_cash.itemQuantity[start_num].ToString(), "itemQuantityStyle");


        // The remaining cells repeat the same steps, stepping 100 pixels right per column.
        if (GUI.Button(new Rect(items_x + 100, items_y, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 1)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 1)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 1);
            this.selectShopItem_flg[(start_num + 1)] = true;

            CancelItemSlot_ONflg((start_num + 1));
        }
        if (selectShopItem_flg[(start_num + 1)])
            GUI.DrawTexture(new Rect(items_x + 100, items_y, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 1)] > 0)
            GUI.Label(new Rect(items_x + 65 + 100, items_y + 55, 40, 40), inventory_cash.itemQuantity[(start_num + 1)].ToString(), "itemQuantityStyle");



        if (GUI.Button(new Rect(items_x + 200, items_y, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 2)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 2)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 2);
            this.selectShopItem_flg[(start_num + 2)] = true;

            CancelItemSlot_ONflg((start_num + 2));
        }
        if (selectShopItem_flg[(start_num + 2)])
            GUI.DrawTexture(new Rect(items_x + 200, items_y, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 2)] > 0)
            GUI.Label(new Rect(items_x + 65 + 200, items_y + 55, 40, 40), inventory_cash.itemQuantity[(start_num + 2)].ToString(), "itemQuantityStyle");


        if (GUI.Button(new Rect(items_x + 300, items_y, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 3)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 3)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 3);
            this.selectShopItem_flg[(start_num + 3)] = true;

            CancelItemSlot_ONflg((start_num + 3));
        }
        if (selectShopItem_flg[(start_num + 3)])
            GUI.DrawTexture(new Rect(items_x + 300, items_y, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 3)] > 0)
            GUI.Label(new Rect(items_x + 65 + 300, items_y + 55, 40, 40), inventory_cash.itemQuantity[(start_num + 3)].ToString(), "itemQuantityStyle");


        // Second row starts here, 100 pixels lower; rows three and four follow at +200 and +300.
        if (GUI.Button(new Rect(items_x, items_y + 100, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 4)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 4)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 4);
            this.selectShopItem_flg[(start_num + 4)] = true;

            CancelItemSlot_ONflg((start_num + 4));
        }
        if (selectShopItem_flg[(start_num + 4)])
            GUI.DrawTexture(new Rect(items_x, items_y + 100, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 4)] > 0)
            GUI.Label(new Rect(items_x + 65, items_y + 55 + 100, 40, 40), inventory_cash.itemQuantity[(start_num + 4)].ToString(), "itemQuantityStyle");



        if (GUI.Button(new Rect(items_x + 100, items_y + 100, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 5)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 5)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 5);
            this.selectShopItem_flg[(start_num + 5)] = true;

            CancelItemSlot_ONflg((start_num + 5));
        }
        if (selectShopItem_flg[(start_num + 5)])
            GUI.DrawTexture(new Rect(items_x + 100, items_y + 100, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 5)] > 0)
            GUI.Label(new Rect(items_x + 65 + 100, items_y + 55 + 100, 40, 40), inventory_cash.itemQuantity[(start_num + 5)].ToString(), "itemQuantityStyle");


        if (GUI.Button(new Rect(items_x + 200, items_y + 100, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 6)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 6)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 6);
            this.selectShopItem_flg[(start_num + 6)] = true;

            CancelItemSlot_ONflg((start_num + 6));
        }
        if (selectShopItem_flg[(start_num + 6)])
            GUI.DrawTexture(new Rect(items_x + 200, items_y + 100, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 6)] > 0)
            GUI.Label(new Rect(items_x + 65 + 200, items_y + 55 + 100, 40, 40), inventory_cash.itemQuantity[(start_num + 6)].ToString(), "itemQuantityStyle");


        if (GUI.Button(new Rect(items_x + 300, items_y + 100, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 7)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 7)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 7);
            this.selectShopItem_flg[(start_num + 7)] = true;

            CancelItemSlot_ONflg((start_num + 7));
        }
        if (selectShopItem_flg[(start_num + 7)])
            GUI.DrawTexture(new Rect(items_x + 300, items_y + 100, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 7)] > 0)
            GUI.Label(new Rect(items_x + 65 + 300, items_y + 55 + 100, 40, 40), inventory_cash.itemQuantity[(start_num + 7)].ToString(), "itemQuantityStyle");


        if (GUI.Button(new Rect(items_x, items_y + 200, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 8)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 8)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 8);
            this.selectShopItem_flg[(start_num + 8)] = true;

            CancelItemSlot_ONflg((start_num + 8));
        }
        if (selectShopItem_flg[(start_num + 8)])
            GUI.DrawTexture(new Rect(items_x, items_y + 200, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 8)] > 0)
            GUI.Label(new Rect(items_x + 65, items_y + 55 + 200, 40, 40), inventory_cash.itemQuantity[(start_num + 8)].ToString(), "itemQuantityStyle");


        if (GUI.Button(new Rect(items_x + 100, items_y + 200, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 9)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 9)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 9);
            this.selectShopItem_flg[(start_num + 9)] = true;

            CancelItemSlot_ONflg((start_num + 9));
        }
        if (selectShopItem_flg[(start_num + 9)])
            GUI.DrawTexture(new Rect(items_x + 100, items_y + 200, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 9)] > 0)
            GUI.Label(new Rect(items_x + 65 + 100, items_y + 55 + 200, 40, 40), inventory_cash.itemQuantity[(start_num + 9)].ToString(), "itemQuantityStyle");



        if (GUI.Button(new Rect(items_x + 200, items_y + 200, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 10)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 10)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 10);
            this.selectShopItem_flg[(start_num + 10)] = true;

            CancelItemSlot_ONflg((start_num + 10));
        }
        if (selectShopItem_flg[(start_num + 10)])
            GUI.DrawTexture(new Rect(items_x + 200, items_y + 200, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 10)] > 0)
            GUI.Label(new Rect(items_x + 65 + 200, items_y + 55 + 200, 40, 40), inventory_cash.itemQuantity[(start_num + 10)].ToString(), "itemQuantityStyle");


        if (GUI.Button(new Rect(items_x + 300, items_y + 200, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 11)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 11)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 11);
            this.selectShopItem_flg[(start_num + 11)] = true;

            CancelItemSlot_ONflg((start_num + 11));
        }
        if (selectShopItem_flg[(start_num + 11)])
            GUI.DrawTexture(new Rect(items_x + 300, items_y + 200, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 11)] > 0)
            GUI.Label(new Rect(items_x + 65 + 300, items_y + 55 + 200, 40, 40), inventory_cash.itemQuantity[(start_num + 11)].ToString(), "itemQuantityStyle");


        if (GUI.Button(new Rect(items_x, items_y + 300, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 12)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 12)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 12);
            this.selectShopItem_flg[(start_num + 12)] = true;

            CancelItemSlot_ONflg((start_num + 12));
        }
        if (selectShopItem_flg[(start_num + 12)])
            GUI.DrawTexture(new Rect(items_x, items_y + 300, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 12)] > 0)
            GUI.Label(new Rect(items_x + 65, items_y + 55 + 300, 40, 40), inventory_cash.itemQuantity[(start_num + 12)].ToString(), "itemQuantityStyle");


        if (GUI.Button(new Rect(items_x + 100, items_y + 300, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 13)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 13)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 13);
            this.selectShopItem_flg[(start_num + 13)] = true;

            CancelItemSlot_ONflg((start_num + 13));
        }
        if (selectShopItem_flg[(start_num + 13)])
            GUI.DrawTexture(new Rect(items_x + 100, items_y + 300, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 13)] > 0)
            GUI.Label(new Rect(items_x + 65 + 100, items_y + 55 + 300, 40, 40), inventory_cash.itemQuantity[(start_num + 13)].ToString(), "itemQuantityStyle");



        if (GUI.Button(new Rect(items_x + 200, items_y + 300, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 14)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 14)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 14);
            this.selectShopItem_flg[(start_num + 14)] = true;

            CancelItemSlot_ONflg((start_num + 14));
        }
        if (selectShopItem_flg[(start_num + 14)])
            GUI.DrawTexture(new Rect(items_x + 200, items_y + 300, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 14)] > 0)
            GUI.Label(new Rect(items_x + 65 + 200, items_y + 55 + 300, 40, 40), inventory_cash.itemQuantity[(start_num + 14)].ToString(), "itemQuantityStyle");


        if (GUI.Button(new Rect(items_x + 300, items_y + 300, 80, 80), dataItem.usableItem[inventory_cash.itemSlot[(start_num + 15)]].icon))
        {
            if (!selectShopItem_flg[(start_num + 15)])
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);

            }
            this.select = (start_num + 15);
            this.selectShopItem_flg[(start_num + 15)] = true;

            CancelItemSlot_ONflg((start_num + 15));
        }
        if (selectShopItem_flg[(start_num + 15)])
            GUI.DrawTexture(new Rect(items_x + 300, items_y + 300, 80, 80), currentSelectItem_Tex);
        if (inventory_cash.itemQuantity[(start_num + 15)] > 0)
            GUI.Label(new Rect(items_x + 65 + 300, items_y + 55 + 300, 40, 40), inventory_cash.itemQuantity[(start_num + 15)].ToString(), "itemQuantityStyle");

    }
    /// <summary>
    /// Shows the detail pane for the currently selected slot and decides whether the confirm box
    /// may appear; OnGUI calls it each open frame after the grid group has ended, so its rects are
    /// relative to the outer panel group.
    /// </summary>
    public virtual void SlotProcess(n_ItemData dataItem)
    {

        GUI.DrawTexture(new Rect(selItem_BKTex_x, selItem_BKTex_y, selItem_BKTex_width, selItem_BKTex_height), selItem_BKTex);  //BlackTexture

        // Only the first selected index is shown, and the break stops the scan there.
        for (int n_select = 0; n_select < selectShopItem_flg.Length; n_select++)
        {

            if (selectShopItem_flg[n_select])
            {

                GUI.Label(new Rect(selItem_ExName_x, selItem_ExName_y, selItem_ExName_width, selItem_ExName_height), dataItem.usableItem[inventory_cash.itemSlot[n_select]].itemName[lang_Set_No_copy], "CompItem_Name");
                GUI.DrawTexture(new Rect(selItem_ExTex_x, selItem_ExTex_y, selItem_ExTex_width, selItem_ExTex_height), dataItem.usableItem[inventory_cash.itemSlot[n_select]].icon);
                // The price line is skipped for slot id 0. It shows half of the item's price, so
                // an item priced 200 is listed at 100.
                if (inventory_cash.itemSlot[n_select] != 0)
                    GUI.Label(new Rect(selItem_ExVal_x, selItem_ExVal_y, selItem_ExVal_width, selItem_ExVal_height), disp_SellingPrice[lang_Set_No_copy] + "  " + (dataItem.usableItem[inventory_cash.itemSlot[n_select]].price / 2).ToString(), "CompItem_Descript");
                // Three description lines are stacked kaigou_Dist pixels apart; with the default
                // 29 they start at y, y + 29 and y + 58.
                GUI.Box(new Rect(selItem_ExDesci_x, selItem_ExDesci_y, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.usableItem[inventory_cash.itemSlot[n_select]].description[lang_Set_No_copy], "CompItem_Descript");
                GUI.Box(new Rect(selItem_ExDesci_x, selItem_ExDesci_y + kaigou_Dist, selItem_ExDesci_width, selItem_ExDesci_height), dataItem.usableItem[inventory_cash.itemSlot[n_select]].description_2[lang_Set_No_copy], "CompItem_Descript");
                GUI.Box(new Rect(selItem_ExDesci_x, selItem_ExDesci_y + (kaigou_Dist * 2), selItem_ExDesci_width, selItem_ExDesci_height), dataItem.usableItem[inventory_cash.itemSlot[n_select]].description_3[lang_Set_No_copy], "CompItem_Descript");
                // Selecting an empty slot with id 0 hides the Yes/No box; selecting any stored
                // item shows it.
                if (inventory_cash.itemSlot[n_select] > 0)
                    confirmMaterial_flg = true;
                else
                    confirmMaterial_flg = false;
                break;
            }
        }
    }
    /// <summary>
    /// Moves a stack into the warehouse arrays and returns true only when no slot could take it.
    /// The scan stops at the first slot that already holds this id, where it adds the quantity, or
    /// at the first empty slot (id 0), where it places the stack. For slots [5, 0, 7] and id 7,
    /// slot 1 receives the stack because it is reached before slot 2.
    /// </summary>
    public virtual bool AddItem(int id, int quan)
    {
        bool full_flg = false;
        bool flgnow = false;


        int i = 0;
        // flgnow ends the loop as soon as the stack is stored; i advances only past slots that
        // were neither a match nor empty.
        while ((i < warehouse_Item_Data_cash.wh_itemSlot.Length) && !flgnow)
        {

            if (warehouse_Item_Data_cash.wh_itemSlot[i] == id)
            {
                // Quantities are added with no upper limit.
                warehouse_Item_Data_cash.wh_itemQuantity[i] += quan;
                flgnow = true;
            }
            else if (warehouse_Item_Data_cash.wh_itemSlot[i] == 0)
            {
                warehouse_Item_Data_cash.wh_itemSlot[i] = id;
                warehouse_Item_Data_cash.wh_itemQuantity[i] = quan;
                flgnow = true;
            }
            else
            {
                // When i passes the last slot, every slot held a different non-zero id, so nothing
                // was stored.
                i++;
                if (i >= warehouse_Item_Data_cash.wh_itemSlot.Length)
                {
                    full_flg = true;
                    print("Full");
                }
            }
        }

        // The caller zeroes the inventory slot only when this is false, so a full warehouse leaves
        // the stack where it was.
        return full_flg;
    }
    /// <summary>
    /// Plays the menu select sound at once, then the character's storage voice line after a short
    /// delay, so the two clips do not overlap.
    /// </summary>
    public virtual IEnumerator Voice_SE_YesKeeping()
    {
        pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuSelect);
        // The coroutine resumes here 0.3 seconds later, while OnGUI has already finished the
        // transfer.
        yield return new WaitForSeconds(0.3f);

        // The voice set is read at play time, so the character active when the line plays decides
        // which voice is heard.
        voiceDB_No_cp = alternateChar_System_Home_cash.voiceDB_No;
        base.audio.clip = voice_DB_cash.voiceHome[voiceDB_No_cp].vo_YesKeeping;
        // The voice plays through this GameObject's own AudioSource, separate from the shared menu
        // sound source.
        base.audio.PlayOneShot(voice_DB_cash.voiceHome[voiceDB_No_cp].vo_YesKeeping);
    }
    /// <summary>
    /// Runs each GUI event. While compItem_1st_flg is set, it draws the interactive panel and
    /// stamps the time. After the flag clears, it draws a copy that slides out for one second and
    /// then stops drawing.
    /// </summary>
    public virtual void OnGUI()
    {
        // An assigned skin provides the named styles such as CloseButton_Style, itemQuantityStyle,
        // CompItem_Name, CompItem_Descript and comfirmMaterial.
        if (guiSkin_self)
            GUI.skin = guiSkin_self;


        // The current x is captured once and used as SmoothDamp's start value in whichever branch
        // runs.
        var verocity_compItem1st_Gr_origin = compItem1st_Gr_x;
        if (compItem_1st_flg)
        {
            // Eases x toward 10.57 over about 0.1 seconds, capped at 2700 units per second. The
            // same velocity field is shared with the closing slide, so reversing mid-motion keeps
            // momentum.
            compItem1st_Gr_x = Mathf.SmoothDamp(verocity_compItem1st_Gr_origin, 10.57f, ref verocity_CompItem1st_Gr.x, 0.10f, 2700);

            // Every rect drawn until the matching EndGroup is relative to the sliding group, so
            // moving compItem1st_Gr_x moves the whole panel.
            GUI.BeginGroup(new Rect(compItem1st_Gr_x, compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height));

            GUI.Box(new Rect(itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height), string.Empty);

            // The close button hides the panel, raises the first warehouse menu's flag on the
            // sibling component and resets page and selection, so the next opening starts clean.
            if (GUI.Button(new Rect(selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style"))
            {
                pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);

                compItem_1st_flg = false;
                compItemTitle_flg = false;

                warehouse_ItemMenu_1st_cash.warehouse_Menu1st_flg = true;

                itemPage1_flg = true;
                itemPage2_flg = false;
                itemPage3_flg = false;
                itemPage4_flg = false;

                InitSelectItem();
                confirmMaterial_flg = false;
            }

            GUI.BeginGroup(new Rect(itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));

            // Each tab plays the page sound only when it switches to a different page, then sets
            // exactly one page flag.
            if (GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle))
            {
                if (!itemPage1_flg)
                    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);

                itemPage1_flg = true;
                itemPage2_flg = false;
                itemPage3_flg = false;
                itemPage4_flg = false;
            }
            if (GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle))
            {
                if (!itemPage2_flg)
                    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);

                itemPage1_flg = false;
                itemPage2_flg = true;
                itemPage3_flg = false;
                itemPage4_flg = false;
            }
            if (GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle))
            {
                if (!itemPage3_flg)
                    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);

                itemPage1_flg = false;
                itemPage2_flg = false;
                itemPage3_flg = true;
                itemPage4_flg = false;
            }
            if (GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle))
            {
                if (!itemPage4_flg)
                    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.pageTab);

                itemPage1_flg = false;
                itemPage2_flg = false;
                itemPage3_flg = false;
                itemPage4_flg = true;
            }


            // A second button in the ON style is drawn over the active tab to highlight it; its
            // click result is ignored because the tab beneath already handled the click.
            if (itemPage1_flg)
                GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle_ON);
            if (itemPage2_flg)
                GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle_ON);
            if (itemPage3_flg)
                GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle_ON);
            if (itemPage4_flg)
                GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle_ON);



            // Page offsets 0, 16, 32 and 48 map the four tabs onto inventory indexes 0..63.
            if (itemPage1_flg)
                ItemButton_Set16(0, dataItem);
            if (itemPage2_flg)
                ItemButton_Set16(16, dataItem);
            if (itemPage3_flg)
                ItemButton_Set16(32, dataItem);
            if (itemPage4_flg)
                ItemButton_Set16(48, dataItem);

            // The items group ends before SlotProcess so the detail pane can use the full panel
            // area.
            GUI.EndGroup();

            SlotProcess(dataItem);

            GUI.EndGroup();


            // Set by SlotProcess from the current selection, so the box appears on the same frame
            // an item cell is clicked.
            if (confirmMaterial_flg)
            {

                GUI.Box(new Rect(confirmMaterial_BK_x, confirmMaterial_BK_y, confirmMaterial_BK_width, confirmMaterial_BK_height), string.Empty);

                // The Yes label comes from toStockItem in the current language.
                if (GUI.Button(new Rect(confirmMaterial_Yes_x, confirmMaterial_Yes_y, confirmMaterial_Yes_width, confirmMaterial_Yes_height), toStockItem[lang_Set_No_copy], "comfirmMaterial"))
                {

                    // The coroutine runs on its own timer and does not delay the transfer below.
                    StartCoroutine(Voice_SE_YesKeeping());


                    // Order matters here. The slot is read and sent to the warehouse before it is
                    // zeroed, and AutoSortItem runs only after that, because sorting shifts slots
                    // and would leave select pointing at a different item. When the warehouse is
                    // full, AddItem stores nothing and the stack stays in the inventory.
                    if (!AddItem(inventory_cash.itemSlot[select], inventory_cash.itemQuantity[select]))
                    {
                        inventory_cash.itemSlot[select] = 0;
                        inventory_cash.itemQuantity[select] = 0;
                    }
                    // The inventory is compacted whether or not the transfer succeeded.
                    inventory_cash.AutoSortItem();
                    // Clearing the selection and the flag together hides the confirm box until
                    // another item is picked.
                    InitSelectItem();
                    confirmMaterial_flg = false;
                }
                // Cancel only closes the box and drops the selection; inventory and warehouse stay
                // unchanged.
                if (GUI.Button(new Rect(confirmMaterial_No_x, confirmMaterial_No_y, confirmMaterial_No_width, confirmMaterial_No_height), disp_Cancel[lang_Set_No_copy], "comfirmMaterial"))
                {
                    pSE_AudioSource_cash.PlayOneShot(pMenu_SE_DB_cash.menuCancel);

                    confirmMaterial_flg = false;
                    InitSelectItem();
                }
            }

            // Stamped every open frame, so the closing slide's one-second window is measured from
            // the last frame the panel was open.
            compItem_Menu1st_RemainingTime = Time.time;
        }
        else
        {
            // Draws while Time.time < last open time + 1. A panel closed after a frame at 10.0
            // keeps sliding until 11.0. At startup the stamp is 0, so this also runs during the
            // first second, sitting at its start position of -1000.
            if (!(compItem_Menu1st_RemainingTime + 1f <= Time.time))
            {

                // The same damping as the open branch, now aimed at -1000 so the panel leaves to
                // the left.
                compItem1st_Gr_x = Mathf.SmoothDamp(verocity_compItem1st_Gr_origin, -1000f, ref verocity_CompItem1st_Gr.x, 0.10f, 2700);

                GUI.BeginGroup(new Rect(compItem1st_Gr_x, compItem1st_Gr_y, compItem1st_Gr_width, compItem1st_Gr_height));

                GUI.Box(new Rect(itemSkelBlack_x, itemSkelBlack_y, itemSkelBlack_width, itemSkelBlack_height), string.Empty);

                // The close button and the four plain tabs are drawn only for appearance; their
                // click results are discarded.
                GUI.Button(new Rect(selectTypeClose_x, selectTypeClose_y, selectTypeClose_width, selectTypeClose_height), "X", "CloseButton_Style");

                GUI.BeginGroup(new Rect(itemsGr_x, itemsGr_y, itemsGr_width, itemsGr_height));

                GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle);
                GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle);
                GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle);
                GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle);


                if (itemPage1_flg)
                    GUI.Button(new Rect(tabs_x, tabs_y, 80, 64), "Page1", pageTabStyle_ON);
                if (itemPage2_flg)
                    GUI.Button(new Rect(tabs_x + 100, tabs_y, 80, 64), "Page2", pageTabStyle_ON);
                if (itemPage3_flg)
                    GUI.Button(new Rect(tabs_x + 200, tabs_y, 80, 64), "Page3", pageTabStyle_ON);
                if (itemPage4_flg)
                    GUI.Button(new Rect(tabs_x + 300, tabs_y, 80, 64), "Page4", pageTabStyle_ON);



                // This is the same ItemButton_Set16 call as in the open branch, so grid cells
                // still react to clicks while the panel slides out. SlotProcess and the confirm
                // box are not drawn here.
                if (itemPage1_flg)
                    ItemButton_Set16(0, dataItem);
                if (itemPage2_flg)
                    ItemButton_Set16(16, dataItem);
                if (itemPage3_flg)
                    ItemButton_Set16(32, dataItem);
                if (itemPage4_flg)
                    ItemButton_Set16(48, dataItem);


                GUI.EndGroup();
                GUI.EndGroup();
            }
        }
    }

    public virtual void Main() { }
    /// <summary>
    /// Gives the serialized fields their initial sizes and values. Unity replaces them with
    /// inspector data where the component has serialized values.
    /// </summary>
    public n_Warehouse_ItemLeave()
    {
        // Two entries each, one per language index the panel reads through lang_Set_No_copy.
        toStockItem = new string[2];
        disp_Cancel = new string[2];
        disp_SellingPrice = new string[2];
        itemShopSlot = new int[64];
        verocity_CompItem1st_Gr = Vector3.zero;
        // 64 flags, one per inventory index covered by the four 16-slot pages.
        selectShopItem_flg = new bool[64];
        verocityCompItemTitle = Vector3.zero;
        // Default vertical pitch between the three description lines in SlotProcess.
        kaigou_Dist = 29;
    }

    /// <summary>
    /// Label for the confirm button, indexed by language.
    /// </summary>
    public string[] toStockItem;

    public string[] disp_Cancel;

    /// <summary>
    /// Caption placed before the halved price in SlotProcess, indexed by language.
    /// </summary>
    public string[] disp_SellingPrice;

    /// <summary>
    /// Master open flag. While it is true OnGUI draws the interactive panel; clearing it starts the
    /// one-second closing slide.
    /// </summary>
    public bool compItem_1st_flg;

    public int[] itemShopSlot;

    public n_HomeMenu_Main homeMenu_Main_cash;

    /// <summary>
    /// Sibling menu whose warehouse_Menu1st_flg the close button sets back to true.
    /// </summary>
    public n_Warehouse_ItemMenu_1st warehouse_ItemMenu_1st_cash;

    public GameObject player_Manage_cash;

    /// <summary>
    /// Source of itemSlot (item ids) and itemQuantity, both indexed 0..63 by the grid and by
    /// select.
    /// </summary>
    public n_Inventory inventory_cash;

    /// <summary>
    /// Destination arrays wh_itemSlot and wh_itemQuantity, written only by AddItem.
    /// </summary>
    public n_Warehouse_Item_Data warehouse_Item_Data_cash;

    /// <summary>
    /// Current x of the sliding panel; OnGUI damps it between 10.57 when open and -1000 when
    /// closed.
    /// </summary>
    public float compItem1st_Gr_x;

    public float compItem1st_Gr_y;

    public float compItem1st_Gr_width;

    public float compItem1st_Gr_height;

    /// <summary>
    /// SmoothDamp velocity; only its x component is used, and it is shared by the opening and
    /// closing slides.
    /// </summary>
    private Vector3 verocity_CompItem1st_Gr;

    public float itemSkelBlack_x;

    public float itemSkelBlack_y;

    public float itemSkelBlack_width;

    public float itemSkelBlack_height;

    /// <summary>
    /// Inner group holding the tabs and item grid, positioned relative to the sliding panel.
    /// </summary>
    public float itemsGr_x;

    public float itemsGr_y;

    public float itemsGr_width;

    public float itemsGr_height;

    /// <summary>
    /// Normal tab style; pageTabStyle_ON is drawn on top of the active tab.
    /// </summary>
    public GUIStyle pageTabStyle;

    public GUIStyle pageTabStyle_ON;

    /// <summary>
    /// Page flags; each tab handler sets exactly one of the four to true, and each true flag draws
    /// its page's 16 cells.
    /// </summary>
    public bool itemPage1_flg;

    public bool itemPage2_flg;

    public bool itemPage3_flg;

    public bool itemPage4_flg;

    /// <summary>
    /// Left edge of the first tab; each further tab sits 100 pixels to the right.
    /// </summary>
    public float tabs_x;

    public float tabs_y;

    public n_ItemData dataItem;

    /// <summary>
    /// Top-left corner of the 4x4 grid inside the items group.
    /// </summary>
    public float items_x;

    public float items_y;

    /// <summary>
    /// Per-slot selection flags; the click handlers keep at most one of them true.
    /// </summary>
    public bool[] selectShopItem_flg;

    /// <summary>
    /// Inventory index chosen by the last grid click; read by the Yes handler, which moves that
    /// slot.
    /// </summary>
    private int select;

    /// <summary>
    /// Overlay drawn on the selected cell.
    /// </summary>
    public Texture2D currentSelectItem_Tex;

    public float selectTypeClose_x;

    public float selectTypeClose_y;

    public float selectTypeClose_width;

    public float selectTypeClose_height;

    public GUISkin guiSkin_self;

    /// <summary>
    /// Background for the detail pane; the selItem_* rects below place its name, icon, price and
    /// description lines.
    /// </summary>
    public Texture2D selItem_BKTex;

    public float selItem_BKTex_x;

    public float selItem_BKTex_y;

    public float selItem_BKTex_width;

    public float selItem_BKTex_height;

    public float selItem_ExName_x;

    public float selItem_ExName_y;

    public float selItem_ExName_width;

    public float selItem_ExName_height;

    public float selItem_ExTex_x;

    public float selItem_ExTex_y;

    public float selItem_ExTex_width;

    public float selItem_ExTex_height;

    public float selItem_ExVal_x;

    public float selItem_ExVal_y;

    public float selItem_ExVal_width;

    public float selItem_ExVal_height;

    /// <summary>
    /// The three description boxes share this x and size; only their y changes by kaigou_Dist.
    /// </summary>
    public float selItem_ExDesci_x;

    public float selItem_ExDesci_y;

    public float selItem_ExDesci_width;

    public float selItem_ExDesci_height;

    public float selItem_ExYes_x;

    public float selItem_ExYes_y;

    public float selItem_ExYes_width;

    public float selItem_ExYes_height;

    public float selItem_ExNo_x;

    public float selItem_ExNo_y;

    public float selItem_ExNo_width;

    public float selItem_ExNo_height;

    /// <summary>
    /// Time.time of the last open frame; the closing slide runs until one second after it.
    /// </summary>
    public float compItem_Menu1st_RemainingTime;

    public bool compItemTitle_flg;

    public float compItemTitle_Gr_x;

    public float compItemTitle_Gr_y;

    public float compItemTitle_Gr_width;

    public float compItemTitle_Gr_height;

    public float compItemTitle_BK_x;

    public float compItemTitle_BK_y;

    public float compItemTitle_BK_width;

    public float compItemTitle_BK_height;

    public float compItemTitle_x;

    public float compItemTitle_y;

    public float compItemTitle_width;

    public float compItemTitle_height;

    public Vector3 verocityCompItemTitle;

    public float compItemTitle_RemainingTime;

    /// <summary>
    /// Shows the Yes/No box; SlotProcess sets it from the selected slot's id, and each button
    /// handler and the close button clear it.
    /// </summary>
    public bool confirmMaterial_flg;

    public float confirmMaterial_BK_x;

    public float confirmMaterial_BK_y;

    public float confirmMaterial_BK_width;

    public float confirmMaterial_BK_height;

    /// <summary>
    /// Yes button rect, drawn in absolute GUI coordinates because it is outside both groups.
    /// </summary>
    public float confirmMaterial_Yes_x;

    public float confirmMaterial_Yes_y;

    public float confirmMaterial_Yes_width;

    public float confirmMaterial_Yes_height;

    public float confirmMatlSHouse_Y_x;

    public float confirmMatlSHouse_Y_y;

    public float confirmMatlSHouse_Y_width;

    public float confirmMatlSHouse_Y_height;

    /// <summary>
    /// Cancel button rect, also in absolute coordinates.
    /// </summary>
    public float confirmMaterial_No_x;

    public float confirmMaterial_No_y;

    public float confirmMaterial_No_width;

    public float confirmMaterial_No_height;

    /// <summary>
    /// Vertical spacing between description lines in SlotProcess.
    /// </summary>
    public float kaigou_Dist;

    private GameObject alternateChar_System_Home_Obj_cash;

    /// <summary>
    /// Character system whose voiceDB_No selects the voice set for Voice_SE_YesKeeping.
    /// </summary>
    private n_AlternateChar_System_Home alternateChar_System_Home_cash;

    /// <summary>
    /// Voice table indexed by voiceDB_No; each entry supplies vo_YesKeeping.
    /// </summary>
    private n_Voice_Home_DB voice_DB_cash;

    /// <summary>
    /// Copy of the character's voice index, taken when the voice line plays.
    /// </summary>
    public int voiceDB_No_cp;

    /// <summary>
    /// Shared menu sound source, filled by Cash_SE_AudioSystem during Start.
    /// </summary>
    public AudioSource pSE_AudioSource_cash;

    public n_pMenu_SE_DB pMenu_SE_DB_cash;

    /// <summary>
    /// Language index used for every per-language array; set by Init_Lang_Set and
    /// Language_Set_No_Change.
    /// </summary>
    private int lang_Set_No_copy;
}
