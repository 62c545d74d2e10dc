/*
 * Shows the scenario's operation items as icons in five stacked groups: events, verifications,
 * system calls, debug/report items and plugins. setIconsDefault builds an ItemIconManager.
 * resetIcons asks it for each group's ItemIconProperty list, addList flattens those into the
 * shared Item list, setComponent turns that list into IconControl children of the group panels,
 * and relocationIcon lays every group out on one grid with a shared cell size and column count.
 * Outside edit mode, dragging or double-clicking an icon hands out its display name joined by "|"
 * to its division string. In edit mode, entered through the settings button, icons are dragged as
 * controls and reordered within their own group, and the save button writes each group's order and
 * favorite flags back through the manager. A more/hide label switches between full and
 * favorites-only lists, and setAvailableOperations disables icons whose display name is not in a
 * given set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using net.beltero.pc.scenarioeditorUtils;
using ScenarioInfoClientService;
using ScenarioInfoClientService.PCScenarioService;
using TextCommonLib = Resource.TextLib;



namespace ScenarioEditorControls
{
    public class IconPanel : UserControl
    {
        /// <summary>
        /// Receives the clicked icon's display name, a "|" and the string value of its division,
        /// the same text that is dragged outside edit mode.
        /// </summary>
        public delegate void IconDoubleClick(string item);
        public event IconDoubleClick iconDoubleClick;
        /// <summary>
        /// Takes one display-name-to-favorite map per group, in the same shape that getEventList
        /// and the other list getters build.
        /// </summary>
        public delegate void SaveSetting(Dictionary<string, bool> eventList, Dictionary<string, bool> verifyList, Dictionary<string, bool> systemCallList, Dictionary<string, bool> debugReportList);
        public event SaveSetting settingSaveCallback;

        /// <summary>
        /// Created by setIconsDefault; resetIcons, saveItemIconSetting and the enum-based addList
        /// all read it, so setIconsDefault must have run before any of them.
        /// </summary>
        private ItemIconManager itemIconManager; // アイテムアイコンマネージャ
        private bool _isEditMode; // 編集モード
        /// <summary>
        /// Flat list of items in group order (events, verifications, system calls, debug/report,
        /// plugins); setComponent rebuilds every IconControl from it, and clear empties it.
        /// </summary>
        private List<Item> list = new List<Item>(); // アイテムのリスト
        /// <summary>
        /// Display names that stay enabled; null or empty means setSupported leaves icons as they
        /// are.
        /// </summary>
        private List<string> enableIconDisplayNameList; // シナリオで利用可能な操作アイテムリスト
        /// <summary>
        /// Kept so that the one-argument setIconsDefault overload, used by the restore button, can
        /// rebuild the manager with the same plugin manager.
        /// </summary>
        private PlugInModule.PluginManager pm;

        /// <summary>
        /// Grid spacing used by getPointX, getPointY and getColumnCount; topMargin and
        /// VerticalSpace are never assigned in this class, so they keep the int default of 0.
        /// </summary>
        private int leftMargin = 5;
        private int rightMargin = 5;
        private int topMargin;
        private int horizontalSpace = 5;
        private int VerticalSpace;
        /// <summary>
        /// Cell size for layout and for the height of the drop line; starts empty, is kept across
        /// layouts, and is replaced only by a taller icon.
        /// </summary>
        private Size maximumSize = Size.Empty;
        private Rectangle[] dropIndexLocationEvent;
        /// <summary>
        /// Set by relocationIcon and read by findInsertBaseItem, so hit testing uses the column
        /// count of the most recent layout.
        /// </summary>
        private int columnCount;
        /// <summary>
        /// Lets the first isMoreState assignment skip the cover panel; cleared on that first
        /// assignment.
        /// </summary>
        private bool isFirst = true;
        /// <summary>
        /// Parent width before edit mode is entered, restored by endEditMode.
        /// </summary>
        private int tempWidth;
        /// <summary>
        /// Insertion target from the latest DragOver; moveIcon reads it on drop, so a drop relies
        /// on a DragOver having run first.
        /// </summary>
        private DropPos dropPos;
        /// <summary>
        /// End points of the insertion line last drawn, kept so the line can be painted over in the
        /// background color; both empty means no line is showing.
        /// </summary>
        private Point drawnPoint1 = Point.Empty;
        private Point drawnPoint2 = Point.Empty;

        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Set once the disabled-cause tooltip is shown so that mouse moves do not show it again
        /// until the pointer is over no child.
        /// </summary>
        private bool IsShown = false;

        private IContainer components;
        private Panel pnl_IconList;
        private Panel grp_SystemCall;
        private Panel grp_Verify;
        private Panel grp_Event;
        private Panel pnl_SystemCallHeader;
        private Panel pnl_VerifyHeader;
        private Panel pnl_EventHeader;
        private Panel pnl_EventLine;
        private Label lbl_Event;
        private Panel pnl_SystemCallLine;
        private Label lbl_SystemCall;
        private Panel pnl_VerifyLine;
        private Label lbl_Verify;
        private Panel grp_DebugReport;
        private Panel pnl_DebugReportHeader;
        private Panel pnl_DebugReportLine;
        private Label lbl_DebugReport;
        private Panel pnl_Setting;
        private Label lbl_ShowHide;
        private Button btn_Setting;
        private Button btn_Restore;
        private Button btn_Save;
        private Panel panel1;
        private Label lbl_Item;
        private Panel grp_Plugin;
        private Panel pnl_PluginHeader;
        private Panel pnl_PluginLine;
        private Label lbl_Plugin;

        public IconPanel()
        {
            // Must run first: the locale text and skin styling below set properties on controls
            // that InitializeComponent creates.
            InitializeComponent();
            this.SetLocaleText();
            this.pnl_IconList.BackColor = SsSkin.panelBackColor;
            this.pnl_Setting.BackColor = SsSkin.panelBackColor;
            SsSkin.setStyle(this.pnl_Setting);
            SsSkin.setStyle(this.panel1);
            
            this.pnl_Setting.Font = SsSkin.getFont(SsSkin.FontType.Normal);
            this.pnl_Setting.ForeColor = SsSkin.ListitemFontColor;

            this.lbl_Event.ForeColor = SsSkin.IconListHeaderFontColor;
            this.lbl_Event.Font = SsSkin.getFont(SsSkin.FontType.Normal);

            // The verification header uses a fixed color where the other headers use the skin's
            // header color.
            this.lbl_Verify.ForeColor = Color.FromArgb(239, 120, 115);
            this.lbl_Verify.Font = SsSkin.getFont(SsSkin.FontType.Normal);

            this.lbl_SystemCall.ForeColor = SsSkin.IconListHeaderFontColor;
            this.lbl_SystemCall.Font = SsSkin.getFont(SsSkin.FontType.Normal);

            this.lbl_DebugReport.ForeColor = SsSkin.IconListHeaderFontColor;
            this.lbl_DebugReport.Font = SsSkin.getFont(SsSkin.FontType.Normal);

            this.lbl_Plugin.ForeColor = SsSkin.IconListHeaderFontColor;
            this.lbl_Plugin.Font = SsSkin.getFont(SsSkin.FontType.Normal);


            // A click on the bare area of any group moves focus to the scrolling icon panel.
            this.grp_Event.MouseClick += pnl_IconListSetFocus;
            this.grp_SystemCall.MouseClick += pnl_IconListSetFocus;
            this.grp_Verify.MouseClick += pnl_IconListSetFocus;
            this.grp_DebugReport.MouseClick += pnl_IconListSetFocus;
            this.grp_Plugin.MouseClick += pnl_IconListSetFocus;

            // The two image buttons get their normal-state images here; the hover and press
            // handlers further down swap them.
            btn_Save.BackgroundImage = Resource.Images.save;
            btn_Setting.BackgroundImage = Resource.Images.setting;
        }

        /// <summary>
        /// 各コントロール、メニュー、ダイアログのテキストデータをセッティングします。
        /// </summary>
        public void SetLocaleText()
        {
            this.lbl_Verify.Text = TextCommonLib.Verifications;
            this.lbl_SystemCall.Text = TextCommonLib.SystemCalls;
            this.lbl_Event.Text = TextCommonLib.Actions;
            this.lbl_DebugReport.Text = TextCommonLib.Interactives;
            this.lbl_Plugin.Text = "Plugins";
            this.lbl_Item.Text = TextCommonLib.Operations;
            // The label text chosen here is the state itself: the isMoreState getter reads it
            // back, so it starts from the stored option.
            if (Options.iconListBoxMoreState)
                this.lbl_ShowHide.Text = TextCommonLib.IconPanel_Hide;
            else
                this.lbl_ShowHide.Text = TextCommonLib.IconPanel_More;
        }

        /// <summary>
        /// アイコンを初期化する
        /// </summary>
        private ItemIconManager setIconsDefault(ProgressForm pf)
        {
            // Reuses the plugin manager stored by the two-argument overload.
            return setIconsDefault(this.pm, pf);
        }

        public ItemIconManager setIconsDefault(PlugInModule.PluginManager pm, ProgressForm pf)
        {
            // Stored for later rebuilds; a new manager replaces the old one on every call.
            this.pm = pm;
            this.itemIconManager = new ItemIconManager(pm, true, pf);
            // The collapsed state shows favorites only; the full state shows everything.
            bool favoriteOnly = !Options.iconListBoxMoreState;
            //アイコンの設定画面を出している場合は no filter
            if (this.isEditMode)
            {
                // Edit mode always loads the full list so that every item can be reordered or
                // marked.
                favoriteOnly = false;
            }
            // The lists built here are not kept; resetIcons asks the manager for them again with
            // its own filter.
            itemIconManager.getEventItemList(favoriteOnly);
            itemIconManager.getVerifyTypeList(favoriteOnly);
            itemIconManager.getSystemCallTypeList(favoriteOnly);
            itemIconManager.getDebugReportTypeList(favoriteOnly);
            itemIconManager.getPluginTypeList(favoriteOnly);
            return itemIconManager;
        }
        /// <summary>
        /// 外部から、favoriteOnlyが指定されたItemIconPropertyでアイコンを再度初期化するためのメソッド
        /// </summary>
        public void resetIcons(bool favoriteOnly)
        {
            // Empties both the item list and the group panels first, so the items added below do
            // not pile up on top of the old ones.
            clear();
            List<ItemIconProperty> eventItems = itemIconManager.getEventItemList(favoriteOnly);
            List<ItemIconProperty> verifyItems = itemIconManager.getVerifyTypeList(favoriteOnly);
            List<ItemIconProperty> systemCallItems = itemIconManager.getSystemCallTypeList(favoriteOnly);
            List<ItemIconProperty> debugReportItems = itemIconManager.getDebugReportTypeList(favoriteOnly);
            List<ItemIconProperty> plugins = itemIconManager.getPluginTypeList(favoriteOnly);

            //完全な操作要素リストから、アイテム一覧ビューのリストを作成してリストに加える。
            addList(eventItems, verifyItems, systemCallItems, debugReportItems, plugins);

            // アイコンリストアイテムに設定
            setComponent();
        }

        /// <summary>
        /// 操作アイテムを一覧に加える
        /// </summary>
        private void addList(List<ItemIconProperty> eventList, List<ItemIconProperty> verifyList, List<ItemIconProperty> systemCallList, List<ItemIconProperty> debugReportList, List<ItemIconProperty> pluginList)
        {
            // イベント登録
            foreach (ItemIconProperty itemIconProp in eventList)
            {
                // Enum.Parse throws if typeName does not name a member of EventType; the same
                // holds for the other enum groups below.
                EventType type = (EventType)Enum.Parse(typeof(EventType), itemIconProp.typeName);
                // Screen transition and manual touch are never offered as icons.
                if (type == EventType.TransitionScreen || type == EventType.Touch) // [画面遷移]と[手動操作]は登録不可
                    continue;
                // The icon comes from the manager and the display name is the enum member's string
                // value; favorites are only flagged, not filtered, at this stage.
                this.addList(itemIconManager.getItemIcon(type), StringEnum.GetStringValue(type), ItemDivisionType.Event, itemIconProp.isFavorite);
            }

            // 検証登録
            foreach (ItemIconProperty itemIconProp in verifyList)
            {
                VerifyType type = (VerifyType)Enum.Parse(typeof(VerifyType), itemIconProp.typeName);
                // The "none" verification is never offered as an icon.
                if (type == VerifyType.Without) // [なし検証]は登録不可
                    continue;
                this.addList(itemIconManager.getItemIcon(type), StringEnum.GetStringValue(type), ItemDivisionType.Verify, itemIconProp.isFavorite);
            }

            // システムコール登録
            foreach (ItemIconProperty itemIconProp in systemCallList)
            {
                SystemCallType type = (SystemCallType)Enum.Parse(typeof(SystemCallType), itemIconProp.typeName);
                this.addList(itemIconManager.getItemIcon(type), StringEnum.GetStringValue(type), ItemDivisionType.SystemCall, itemIconProp.isFavorite);
            }

            // デバッグレポート登録
            foreach (ItemIconProperty itemIconProp in debugReportList)
            {
                DebugReportType type = (DebugReportType)Enum.Parse(typeof(DebugReportType), itemIconProp.typeName);
                this.addList(itemIconManager.getItemIcon(type), StringEnum.GetStringValue(type), ItemDivisionType.DebugAndReport, itemIconProp.isFavorite);
            }

            // プラグイン登録
            foreach (ItemIconProperty itemIconProp in pluginList)
            {
                // Entries without a plugin object are skipped, and plugins supply their own icon
                // and display name instead of going through the enum lookup.
                if (itemIconProp == null) continue;
                var plugin = itemIconProp.plugin;
                if (plugin == null) continue;
                this.addList(plugin.icon, plugin.display_name, ItemDivisionType.Plugin, itemIconProp.isFavorite);
            }
        }

        /// <summary>
        /// 操作アイテムを一覧に加える
        /// </summary>
        /// <param name="icon">アイコン</param>
        /// <param name="itemName">アイテム名</param>
        private void addList(Image icon, string itemName, ItemDivisionType type, bool isFavorite)
        {
            // Only records the item; no control exists until setComponent runs.
            Item itemIcon = new Item(icon, itemName, type, isFavorite);
            this.list.Add(itemIcon);
        }

        /// <summary>
        /// アイテムのリストを初期化
        /// </summary>
        public void clear()
        {
            this.list.Clear();
            // Rebuilding from the now empty list also empties every group panel on screen.
            this.setComponent(); // コンポーネント更新
        }

        /// <summary>
        /// コンポーネントを設定
        /// </summary>
        private void setComponent()
        {
            // グループのチャイルドをクリア
            this.grp_Event.Controls.Clear(); // [イベント]
            // Clearing all five groups before the loop makes setComponent a full rebuild, never an
            // append.
            this.grp_Verify.Controls.Clear(); // [検証]
            this.grp_SystemCall.Controls.Clear(); // [システムコール]
            this.grp_DebugReport.Controls.Clear();
            this.grp_Plugin.Controls.Clear();

            // With no items the groups stay empty, and relocationIcon is not called.
            if (this.list == null || this.list.Count == 0)
                return;

            for (int i = 0; i < this.list.Count; i++)
            {
                // Each icon is wired to this panel's mouse-down, move and double-click handlers,
                // and the group's division string is passed in as text.
                IconControl iconControl = new IconControl(this.list[i].icon, this.list[i].itemName, StringEnum.GetStringValue(this.list[i].type), this.list[i].isFavorite, mouseDownEvent, mouseMoveEvent, mouseDoubleClickEvent, false, "");
                // A restriction already set through setAvailableOperations is applied to freshly
                // built icons as well.
                setSupported(iconControl);
                // The shared leave handler works out the icon's parent group, so one handler
                // serves every group.
                iconControl.dragLeave += grp_Event_DragLeave;
                // ドラックイベントにパネルドラックイベント割り当て
                if (this.list[i].type == ItemDivisionType.Event) // [イベント]
                {
                    // The icon's own drag events go to the same handlers as its group, so a drag
                    // over or drop on an icon is handled like one over the group's bare area; the
                    // order in which icons are added becomes the child order used for layout and
                    // reordering.
                    iconControl.dragOver += grp_Event_DragOver;
                    iconControl.dragDrop += grp_Event_DragDrop;
                    this.grp_Event.Controls.Add(iconControl);
                }
                else if (this.list[i].type == ItemDivisionType.Verify) // [検証]
                {
                    iconControl.dragOver += grp_Verify_DragOver;
                    iconControl.dragDrop += grp_Verify_DragDrop;
                    this.grp_Verify.Controls.Add(iconControl);
                }
                else if (this.list[i].type == ItemDivisionType.SystemCall) // [システムコール]
                {
                    iconControl.dragOver += grp_SystemCall_DragOver;
                    iconControl.dragDrop += grp_SystemCall_DragDrop;
                    this.grp_SystemCall.Controls.Add(iconControl);
                }
                else if (this.list[i].type == ItemDivisionType.DebugAndReport) // [デバッグレポート]
                {
                    iconControl.dragOver += grp_DebugReport_DragOver;
                    iconControl.dragDrop += grp_DebugReport_DragDrop;
                    this.grp_DebugReport.Controls.Add(iconControl);
                }
                else if (this.list[i].type == ItemDivisionType.Plugin) // [Plugin]
                {
                    iconControl.dragOver += grp_Plugin_DragOver;
                    iconControl.dragDrop += grp_Plugin_DragDrop;
                    this.grp_Plugin.Controls.Add(iconControl);
                }
            }

            // Positions are assigned only after all groups are filled, because the cell size and
            // column count come from the first group that has icons.
            this.relocationIcon();
        }

        /* 初期文言のX座標取得 */
        private Point getPoint(ItemDivisionType type, Size size, int columnCount)
        {
            // Gives the position for an icon appended to the group, using the group's current icon
            // count as its index; an empty size yields the origin, and a non-positive column count
            // is treated as one column.
            if (size.Width == 0)
                return Point.Empty;
            if (columnCount <= 0)
                columnCount = 1;

            switch (type)
            {
                case ItemDivisionType.Event:
                    int evetX = this.getPointX(this.grp_Event.Controls.Count, columnCount, size);
                    int y = this.getPointY(this.grp_Event.Controls.Count, columnCount, size);
                    return new Point(evetX, y);
                case ItemDivisionType.Verify:
                    int verifyX = this.getPointX(this.grp_Verify.Controls.Count, columnCount, size);
                    y = this.getPointY(this.grp_Verify.Controls.Count, columnCount, size);
                    return new Point(verifyX, y);
                case ItemDivisionType.SystemCall:
                    int systemCallX = this.getPointX(this.grp_SystemCall.Controls.Count, columnCount, size);
                    y = this.getPointY(this.grp_SystemCall.Controls.Count, columnCount, size);
                    return new Point(systemCallX, y);
                case ItemDivisionType.DebugAndReport:
                    int debugReportX = this.getPointX(this.grp_DebugReport.Controls.Count, columnCount, size);
                    y = this.getPointY(this.grp_DebugReport.Controls.Count, columnCount, size);
                    return new Point(debugReportX, y);
                case ItemDivisionType.Plugin:
                    int pluginX = this.getPointX(this.grp_Plugin.Controls.Count, columnCount, size);
                    y = this.getPointY(this.grp_Plugin.Controls.Count, columnCount, size);
                    return new Point(pluginX, y);
                default:
                    return Point.Empty;
            }
        }

        /// <summary>
        /// 各アイテムのX座標取得
        /// </summary>
        private int getPointX(int index, int columnCount, Size size)
        {
            // Column is index modulo columnCount, and the gap is added to the width only for
            // columns after the first. With width 40, margin 5, gap 5 and 3 columns: index 0 -> 0
            // + 10 = 10, index 1 -> 45 + 10 = 55, index 2 -> 90 + 10 = 100, index 3 wraps back to
            // 10.
            return (index % columnCount) * (size.Width + (index % columnCount == 0 ? 0 : this.horizontalSpace)) + this.leftMargin + this.horizontalSpace;
        }

        /// <summary>
        /// 各アイテムのY座標取得
        /// </summary>
        private int getPointY(int index, int columnCount, Size size)
        {
            // Row is index divided by columnCount. With topMargin and VerticalSpace at 0, row r
            // starts at r times the cell height: with height 50 and 3 columns, index 4 is in row 1
            // at y 50.
            return (index / columnCount) * (size.Height + (index / columnCount == 0 ? 0 : this.VerticalSpace)) + this.topMargin + this.VerticalSpace;
        }

        /// <summary>
        /// IconControl内一回クリック時のイベント
        /// </summary>
        private void mouseDownEvent(IconControl itemIcon)
        {
            // Focus moves to the scrolling panel; then the highlight is cleared on every icon one
            // level inside its group panels before the pressed icon is highlighted, so only one
            // icon is highlighted at a time.
            this.pnl_IconListSetFocus(null, null);
            // 全てのパネルのフォーカスを解除させる;
            foreach (Control panel in pnl_IconList.Controls)
                foreach (Control childPanel in panel.Controls)
                    if (childPanel is IconControl)
                        (childPanel as IconControl).setFocus(false);

            itemIcon.setFocus(true);
        }

        /// <summary>
        /// IconControl内マウス移動時のイベント
        /// </summary>
        private void mouseMoveEvent(IconControl itemIcon)
        {
            // In edit mode the control itself is the drag data, which is what the group DragOver
            // handlers look for; otherwise the drag carries plain text made of the display name, a
            // "|" and the division string, which the groups here do not accept.
            if (this.isEditMode)
                this.DoDragDrop(itemIcon, DragDropEffects.All);
            else
                this.DoDragDrop(itemIcon.getItemDisplayName + "|" + itemIcon.getDivisionType, DragDropEffects.All);
        }

        /// <summary>
        /// Iconコンポーネントダブルクリック時のイベント
        /// </summary>
        private void mouseDoubleClickEvent(IconControl itemIcon)
        {
            this.pnl_IconListSetFocus(null, null);
            // 全てのパネルのフォーカスを解除させる;
            foreach (Control panel in pnl_IconList.Controls)
                foreach (Control childPanel in panel.Controls)
                    if (childPanel is IconControl)
                        (childPanel as IconControl).setFocus(false);

            itemIcon.setFocus(true);

            // Raised only when a handler is attached; the argument has the same form as the text
            // dragged outside edit mode.
            if (iconDoubleClick != null)
                this.iconDoubleClick(itemIcon.getItemDisplayName + "|" + itemIcon.getDivisionType);
        }

        /// <summary>
        /// Iconコンポーネントクリック時のイベント
        /// </summary>
        private void clickEvent(IconControl itemIcon)
        {
        }

        /// <summary>
        /// パネルを選択する
        /// </summary>
        private void pnl_IconListSetFocus(object sender, EventArgs e)
        {
            this.pnl_IconList.Focus();
        }

        /// <summary>
        /// 操作アイコンリストコンポーネント　サイズ変更イベント
        /// </summary>
        private void pnl_ItemList_Resize(object sender, EventArgs e)
        {
            // Relayout on resize lets the column count follow the new width.
            this.relocationIcon();
        }

        /// <summary>
        /// モード変更
        /// </summary>
        private void modeChange(bool isEditMode)
        {
            // 全てのパネルのIconControlモード変更;
            foreach (Control panel in pnl_IconList.Controls)
                foreach (Control childPanel in panel.Controls)
                    if (childPanel is IconControl)
                        (childPanel as IconControl).editMode = isEditMode;
        }

        /// <summary>
        /// フォーカス解除
        /// </summary>
        public void releaseFocus()
        {
            // 全てのパネルのフォーカスを解除させる;
            foreach (Control panel in pnl_IconList.Controls)
                foreach (Control childPanel in panel.Controls)
                    if (childPanel is IconControl)
                        (childPanel as IconControl).setFocus(false);
        }

        /// <summary>
        /// アイコン整列
        /// </summary>
        public void relocationIcon()
        {
            // The cell size and column count come from the Event group, or from the first other
            // group with icons when it is empty. With no icons at all, no group is repositioned.
            Panel baseGroup = this.grp_Event.Controls.Count > 0 ? this.grp_Event : new Panel[] { this.grp_Verify, this.grp_SystemCall, this.grp_DebugReport, this.grp_Plugin }.FirstOrDefault(g => g.Controls.Count > 0);
            if (baseGroup == null)
                return;

            for (int i = 0; i < baseGroup.Controls.Count; i++)
            {
                // Only the base group's icons are scanned, and since the size is kept between
                // calls it can only be replaced by a taller icon, never shrink.
                if (this.maximumSize == Size.Empty)
                    this.maximumSize = baseGroup.Controls[i].Size;
                else if (this.maximumSize.Height < baseGroup.Controls[i].Size.Height)
                    this.maximumSize = baseGroup.Controls[i].Size;
            }
            // The column count comes from that group's first icon width and the Event group's
            // width, and the same count is applied to every group.
            this.columnCount = this.getColumnCount(baseGroup.Controls[0].Width, this.grp_Event);
            // Each icon is placed by its child index, so changing the child order is enough to
            // move it in the grid.
            for (int i = 0; i < this.grp_Event.Controls.Count; i++)
                this.grp_Event.Controls[i].Location = new Point(this.getPointX(i, this.columnCount, this.maximumSize), this.getPointY(i, this.columnCount, this.maximumSize));

            for (int i = 0; i < this.grp_Verify.Controls.Count; i++)
                this.grp_Verify.Controls[i].Location = new Point(this.getPointX(i, this.columnCount, this.maximumSize), this.getPointY(i, this.columnCount, this.maximumSize));
            for (int i = 0; i < this.grp_SystemCall.Controls.Count; i++)
                this.grp_SystemCall.Controls[i].Location = new Point(this.getPointX(i, this.columnCount, this.maximumSize), this.getPointY(i, this.columnCount, this.maximumSize));
            for (int i = 0; i < this.grp_DebugReport.Controls.Count; i++)
                this.grp_DebugReport.Controls[i].Location = new Point(this.getPointX(i, this.columnCount, this.maximumSize), this.getPointY(i, this.columnCount, this.maximumSize));
            for (int i = 0; i < this.grp_Plugin.Controls.Count; i++)
                this.grp_Plugin.Controls[i].Location = new Point(this.getPointX(i, this.columnCount, this.maximumSize), this.getPointY(i, this.columnCount, this.maximumSize));
            // The plugin group is the lowest of the stacked groups, so its bottom edge marks the
            // end of the scrollable content.
            this.pnl_IconList.VerticalScroll.Maximum = this.grp_Plugin.Bottom;
            this.pnl_IconList.AutoScroll = false;
            this.pnl_IconList.AutoScroll = true;
        }

        /// <summary>
        /// アイコン横列数取得
        /// </summary>
        private int getColumnCount(int iconControlWidth, Control baseControl)
        {
            // Integer division of the usable width by one cell plus gap: width 236 minus margins 5
            // and 5 gives 226, divided by 40 + 5 gives 5 columns.
            int columnCount = (baseControl.Width - this.leftMargin - this.rightMargin) / (iconControlWidth + this.horizontalSpace);
            // An icon wider than the usable width would give 0, so at least one column is kept.
            if (columnCount <= 0) columnCount = 1; // x座標がマイナス
            return columnCount;
        }

        /// <summary>
        /// グループ名の下線
        /// </summary>
        private void pnl__PaintDrawLine(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            // Every header line panel shares this handler and uses half the event label's height
            // as its y, drawing 10 pixels in from each side.
            int y = this.lbl_Event.Height / 2;
            int left = 10;
            int right = 10;
            e.Graphics.DrawLine(new Pen(SsSkin.IconListHeaderLineColor, 1), new Point(left, y), new Point(panel.Width - right, y));
            
        }
        /// <summary>
        /// Invalidate followed by Update repaints at once, so the header line is redrawn across the
        /// new width right after a resize.
        /// </summary>
        private void pnl_EventLine_SizeChanged(object sender, EventArgs e)
        {
            (sender as Panel).Invalidate();
            (sender as Panel).Update();
        }
        /// <summary>
        /// 詳細表示 / 非表示
        /// </summary>
        private void lbl_ShowHide_Click(object sender, EventArgs e)
        {
            // The property setter does all the work: it stores the option, relabels, resizes the
            // parent and rebuilds the icons.
            this.isMoreState = !this.isMoreState;
        }

        public bool isMoreState
        {
            // True when the label reads the "hide" text, which is what the full list shows.
            get { return this.lbl_ShowHide.Text == TextCommonLib.IconPanel_Hide; }
            set
            {
                // 操作コントロール非表示
                this.SuspendLayout();

                // ブランクパネルをまず表示させてから各アイコンリストを変更
                Panel pnl_Dummy = new Panel();
                pnl_Dummy.Location = Point.Empty;
                pnl_Dummy.Size = this.Size;
                pnl_Dummy.BackColor = this.BackColor;
                // 起動時の処理だけ、ブランクパネルを表示しない
                if (!this.isFirst)
                    this.Controls.Add(pnl_Dummy);
                this.isFirst = false;
                pnl_Dummy.BringToFront();

                // Any exception from the rebuild is caught and ignored, so the cover panel is
                // still removed and layout resumed.
                try
                {
                    // 全表示
                    if (value)
                    {
                        // Stores the new state so SetLocaleText and setIconsDefault read it next
                        // time.
                        Options.registerIconListBoxMoreState(true);
                        // 「more >>」→「Hide <<」
                        this.lbl_ShowHide.Text = TextCommonLib.IconPanel_Hide;
                        // ボタンの長さを変更
                        this.Parent.Width = Options.iconListBoxMoreWidth;

                        // Full state shows every item.
                        resetIcons(false);
                    }
                    else
                    {
                        Options.registerIconListBoxMoreState(false);
                        // 「Hide <<」→「more >>」
                        this.lbl_ShowHide.Text = TextCommonLib.IconPanel_More;
                        // ボタンの長さを変更
                        this.Parent.Width = Options.iconListBoxHideWidth;
                        // Collapsed state shows favorites only.
                        resetIcons(true);
                    }
                }
                catch
                {
                }

                // ブランクパネル削除
                this.Controls.Remove(pnl_Dummy);
                pnl_Dummy.Dispose();
                // 操作コントロール表示
                this.ResumeLayout(false);
                // ResumeLayout is told not to lay out, and layout is then run once explicitly
                // after the cover is gone.
                this.PerformLayout();
            }
        }

        public bool isEditMode
        {
            // Read by setIconsDefault to drop the favorites filter and by mouseMoveEvent to choose
            // what is dragged.
            get { return this._isEditMode; }
            set
            {
                // ブランクパネルをまず表示させてから各アイコンリストを変更
                Panel pnl_Dummy = new Panel();
                // The same cover panel as in isMoreState hides the icons while their mode flag
                // changes.
                pnl_Dummy.Location = Point.Empty;
                pnl_Dummy.Size = this.Size;
                pnl_Dummy.BackColor = this.BackColor;
                this.Controls.Add(pnl_Dummy);
                pnl_Dummy.BringToFront();

                // Drop targets and buttons are not changed here; btn_Setting_Click and endEditMode
                // handle those.
                this._isEditMode = value;
                if (value)
                {
                    modeChange(value);
                }
                else
                {
                    modeChange(false);
                }

                // ブランクパネル削除
                this.Controls.Remove(pnl_Dummy);
                pnl_Dummy.Dispose();
            }
        }

        public Dictionary<string, bool> getEventList()
        {
            // Maps each event icon's display name to its favorite flag, adding in current child
            // order; Dictionary.Add throws on a repeated name. The four getters below work the
            // same way for their groups.
            Dictionary<string, bool> eventList = new Dictionary<string, bool>();
            foreach (Control child in this.grp_Event.Controls)
                if (child is IconControl)
                {
                    IconControl iconControl = child as IconControl;
                    eventList.Add(iconControl.getItemDisplayName, iconControl.isFavorite);
                }
            return eventList;
        }

        public Dictionary<string, bool> getVerifytList()
        {
            Dictionary<string, bool> verifyList = new Dictionary<string, bool>();
            foreach (Control child in this.grp_Verify.Controls)
                if (child is IconControl)
                {
                    IconControl iconControl = child as IconControl;
                    verifyList.Add(iconControl.getItemDisplayName, iconControl.isFavorite);
                }
            return verifyList;
        }

        public Dictionary<string, bool> getSystemCallList()
        {
            Dictionary<string, bool> systemCallList = new Dictionary<string, bool>();
            foreach (Control child in this.grp_SystemCall.Controls)
                if (child is IconControl)
                {
                    IconControl iconControl = child as IconControl;
                    systemCallList.Add(iconControl.getItemDisplayName, iconControl.isFavorite);
                }
            return systemCallList;
        }

        public Dictionary<string, bool> getDebugReportList()
        {
            Dictionary<string, bool> debugReportList = new Dictionary<string, bool>();
            foreach (Control child in this.grp_DebugReport.Controls)
                if (child is IconControl)
                {
                    IconControl iconControl = child as IconControl;
                    debugReportList.Add(iconControl.getItemDisplayName, iconControl.isFavorite);
                }
            return debugReportList;
        }

        public Dictionary<string, bool> getPluginList()
        {
            Dictionary<string, bool> pluginList = new Dictionary<string, bool>();
            foreach (Control child in this.grp_Plugin.Controls)
                if (child is IconControl)
                {
                    IconControl iconControl = child as IconControl;
                    pluginList.Add(iconControl.getItemDisplayName, iconControl.isFavorite);
                }
            return pluginList;
        }


        private void IconPanel_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 操作アイテム一覧にあるアイテムを設定ファイルに保存する
        /// </summary>
        private void saveItemIconSetting()
        {
            // One save per group, each keyed by its enum type; plugins are saved under PluginType.
            this.itemIconManager.saveItemIconSetting(typeof(EventType), this.getEventList());
            this.itemIconManager.saveItemIconSetting(typeof(VerifyType), this.getVerifytList());
            this.itemIconManager.saveItemIconSetting(typeof(SystemCallType), this.getSystemCallList());
            this.itemIconManager.saveItemIconSetting(typeof(DebugReportType), this.getDebugReportList());
            this.itemIconManager.saveItemIconSetting(typeof(PluginType), this.getPluginList());
        }

        /// <summary>
        /// 編集モードを終了する
        /// </summary>
        public void endEditMode()
        {
            // 編集モード時のみ処理する
            if (this.isEditMode)
            {
                // [編集]モードの時に[保存]ボタンを押した場合
                this.saveItemIconSetting(); // 操作アイテム一覧にあるアイテムを設定ファイルに保存する
                // Runs only in edit mode, so a second call does nothing; the settings are saved
                // before the controls are rebuilt, since the save reads the icon controls
                // currently on screen.
                this.btn_Setting.Visible = true;
                this.lbl_ShowHide.Visible = true;
                this.btn_Restore.Visible = false;
                this.btn_Save.Visible = false;
                // Switching the mode off before the rebuild means the new icons are built for
                // normal use.
                this.isEditMode = false;
                // Puts back the width saved when edit mode was entered.
                this.Parent.Width = this.tempWidth;

                // Groups stop accepting drops once editing ends.
                this.grp_DebugReport.AllowDrop = false;
                this.grp_Event.AllowDrop = false;
                this.grp_SystemCall.AllowDrop = false;
                this.grp_Verify.AllowDrop = false;
                this.grp_Plugin.AllowDrop = false;
                // Rebuilds with the filter matching the more/hide state: favorites only when
                // collapsed.
                resetIcons(!isMoreState);
            }
        }


        /// <summary>
        /// 設定ボタン クリックイベント
        /// </summary>
        private void btn_Setting_Click(object sender, EventArgs e)
        {
            // [設定]ボタンを押した場合
            this.resetIcons(false);

            // The full list is loaded before the mode is set, because the mode setter only updates
            // icons that already exist.
            this.isEditMode = true;
            this.btn_Setting.Visible = false;
            this.lbl_ShowHide.Visible = false;
            this.btn_Restore.Visible = true;
            this.btn_Save.Visible = true;

            // Saved so endEditMode can put the width back; edit mode uses a fixed width of 325.
            this.tempWidth = this.Parent.Width;
            this.Parent.Width = 325;

            // Group panels accept drops only while editing.
            this.grp_DebugReport.AllowDrop = true;
            this.grp_Event.AllowDrop = true;
            this.grp_SystemCall.AllowDrop = true;
            this.grp_Verify.AllowDrop = true;
            this.grp_Plugin.AllowDrop = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 「イベント」リストグループ用「ドラック」オーバーイベント
        /// </summary>
        private void grp_Event_DragOver(object sender, DragEventArgs e)
        {
            // Only drags that carry an IconControl, the edit-mode kind, are considered here.
            if (e.Data.GetDataPresent(typeof(IconControl)))
            {
                IconControl iconControl = (IconControl)e.Data.GetData(typeof(IconControl));
                Console.WriteLine("test => {0}", iconControl.divisionType);
                // Only icons from the same division are accepted, so an icon can be reordered but
                // never moved to another group.
                if (iconControl.getDivisionType == StringEnum.GetStringValue(ItemDivisionType.Event))  // [イベント]
                {
                    e.Effect = DragDropEffects.Move;

                    // マウスに最も近いベースを見つける
                    dropPos = findInsertBaseItem(grp_Event, new Point(e.X, e.Y));
                    using (Graphics g = grp_Event.CreateGraphics())
                    {
                        Control baseControl = grp_Event.Controls[dropPos.controlIndex];

                        drawLine(g, baseControl);
                    }
                }
                else
                {
                    // An icon from another group is refused, and any insertion line left from an
                    // earlier position is erased.
                    e.Effect = DragDropEffects.None;
                    // 前のドラック位置あるか場合は削除
                    removeLine(grp_Event);
                }
            }
        }

        /// <summary>
        /// 「検証」リストグループ用「ドラック」オーバーイベント
        /// </summary>
        private void grp_Verify_DragOver(object sender, DragEventArgs e)
        {
            // Same handling as the event group, restricted to verification icons.
            if (e.Data.GetDataPresent(typeof(IconControl)))
            {
                IconControl iconControl = (IconControl)e.Data.GetData(typeof(IconControl));
                Console.WriteLine("test => {0}", iconControl.divisionType);
                if (iconControl.getDivisionType == StringEnum.GetStringValue(ItemDivisionType.Verify))  // [検証]
                {
                    e.Effect = DragDropEffects.Move;

                    // マウスに最も近いベースを見つける
                    dropPos = findInsertBaseItem(grp_Verify, new Point(e.X, e.Y));
                    using (Graphics g = grp_Verify.CreateGraphics())
                    {
                        Control baseControl = grp_Verify.Controls[dropPos.controlIndex];

                        drawLine(g, baseControl);
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    // 前のドラック位置あるか場合は削除
                    removeLine(grp_Verify);
                }
            }
        }

        /// <summary>
        /// 「システムコール」リストグループ用「ドラック」オーバーイベント
        /// </summary>
        private void grp_SystemCall_DragOver(object sender, DragEventArgs e)
        {
            // Same handling as the event group, restricted to system call icons.
            if (e.Data.GetDataPresent(typeof(IconControl)))
            {
                IconControl iconControl = (IconControl)e.Data.GetData(typeof(IconControl));
                Console.WriteLine("test => {0}", iconControl.divisionType);
                if (iconControl.getDivisionType == StringEnum.GetStringValue(ItemDivisionType.SystemCall))  // [システムコール]
                {
                    e.Effect = DragDropEffects.Move;

                    // マウスに最も近いベースを見つける
                    dropPos = findInsertBaseItem(grp_SystemCall, new Point(e.X, e.Y));
                    using (Graphics g = grp_SystemCall.CreateGraphics())
                    {
                        Control baseControl = grp_SystemCall.Controls[dropPos.controlIndex];

                        drawLine(g, baseControl);
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    // 前のドラック位置あるか場合は削除
                    removeLine(grp_SystemCall);
                }
            }
        }

        private void grp_DebugReport_DragOver(object sender, DragEventArgs e)
        {
            // Same handling as the event group, restricted to debug and report icons.
            if (e.Data.GetDataPresent(typeof(IconControl)))
            {
                IconControl iconControl = (IconControl)e.Data.GetData(typeof(IconControl));
                Console.WriteLine("test => {0}", iconControl.divisionType);
                if (iconControl.getDivisionType == StringEnum.GetStringValue(ItemDivisionType.DebugAndReport))  // [DebugAndReport]
                {
                    e.Effect = DragDropEffects.Move;

                    // マウスに最も近いベースを見つける
                    dropPos = findInsertBaseItem(grp_DebugReport, new Point(e.X, e.Y));
                    using (Graphics g = grp_DebugReport.CreateGraphics())
                    {
                        Control baseControl = grp_DebugReport.Controls[dropPos.controlIndex];

                        drawLine(g, baseControl);
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    // 前のドラック位置あるか場合は削除
                    removeLine(grp_DebugReport);
                }
            }
        }

        void grp_Plugin_DragOver(object sender, DragEventArgs e)
        {
            // Same handling as the event group, restricted to plugin icons.
            if (e.Data.GetDataPresent(typeof(IconControl)))
            {
                IconControl iconControl = (IconControl)e.Data.GetData(typeof(IconControl));
                Console.WriteLine("test => {0}", iconControl.divisionType);
                if (iconControl.getDivisionType == StringEnum.GetStringValue(ItemDivisionType.Plugin))  // [Plugin]
                {
                    e.Effect = DragDropEffects.Move;

                    // マウスに最も近いベースを見つける
                    dropPos = findInsertBaseItem(grp_Plugin, new Point(e.X, e.Y));
                    using (Graphics g = grp_Plugin.CreateGraphics())
                    {
                        Control baseControl = grp_Plugin.Controls[dropPos.controlIndex];

                        drawLine(g, baseControl);
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    // 前のドラック位置あるか場合は削除
                    removeLine(grp_Plugin);
                }
            }
        }

        /// <summary>
        /// ドラッグベースに線を表示すること
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="c">ベースなるコンポーネント</param>
        private void drawLine(Graphics g, Control c)
        {
            // 以前のラインをクリア
            g.DrawLine(new Pen(c.Parent.BackColor, 2), drawnPoint1, drawnPoint2);

            // Before the target the line sits 3 pixels left of it; after, 2 pixels right of it.
            // For an icon at left 55, top 0 and cell height 50, a before-drop draws from (52,0) to
            // (52,50).
            if (dropPos.isBefore)
            {
                this.drawnPoint1 = new Point(c.Left - 3, c.Top);
                this.drawnPoint2 = new Point(c.Left - 3, c.Top + this.maximumSize.Height);
                g.DrawLine(new Pen(Color.LightGray, 2), this.drawnPoint1, this.drawnPoint2);
            }
            else
            {
                this.drawnPoint1 = new Point(c.Right + 2, c.Top);
                this.drawnPoint2 = new Point(c.Right + 2, c.Top + this.maximumSize.Height);
                g.DrawLine(new Pen(Color.LightGray, 2), this.drawnPoint1, this.drawnPoint2);
            }
        }

        /// <summary>
        /// ドラッグする位置からベースアイテム特定するアルゴリズム
        /// </summary>
        /// <param name="grp_Panel">アイコンが位置するグループ</param>
        /// <param name="point">MouseEventArgsの座標</param>
        private DropPos findInsertBaseItem(Panel grp_Panel, Point point)
        {
            // Drag event coordinates are in screen space and are converted to the group's client
            // space here.
            Point clientPoint = grp_Panel.PointToClient(point);
            int i = 0;
            int x;
            Rectangle rec;
            foreach (Control item in grp_Panel.Controls)
            {
                // Each icon gets a hit box from the group's origin to 3 pixels past its right edge
                // and down to the bottom of its row; the last icon in each row gets the full width
                // of this control. The first icon in child order whose box contains the point
                // wins.
                x = (i + 1) % this.columnCount == 0 ? this.ClientSize.Width : item.Bounds.Right + 3;
                rec = new Rectangle(0, 0, x, item.Location.Y + this.maximumSize.Height);
                if (rec.Contains(clientPoint))
                {
                    int half, line;
                    half = item.Width / 2;
                    line = item.Right - half;

                    // Left of the icon's midpoint means insert before it. Example with 3 columns,
                    // 40-wide icons at x 10, 55 and 100, height 50: the point (70,60) misses the
                    // row 0 boxes and index 3's box, which ends at x 53, and hits index 4, whose
                    // box ends at 98; its midpoint is 75 and 70 < 75, so the result is index 4,
                    // before.
                    return new DropPos() { controlIndex = i, isBefore = clientPoint.X < line };
                }
                ++i;
            }

            // A point past every box falls back to after the last icon; an empty group gives index
            // -1.
            return new DropPos() { controlIndex = i - 1, isBefore = false };
        }

        /// <summary>
        /// ドラック中断
        /// </summary>
        private void grp_Event_DragLeave(object sender, EventArgs e)
        {
            // With no line drawn there is nothing to erase.
            if (this.drawnPoint1 == Point.Empty && this.drawnPoint2 == Point.Empty)
                return;
            Panel panel = null;
            // The leave can come from an icon, whose group is its parent, or from the group panel
            // itself.
            if (sender is IconControl)
                panel = (sender as IconControl).Parent as Panel;
            else
                panel = sender as Panel;

            this.removeLine(panel);
        }

        private void removeLine(Panel p)
        {
            using (Graphics g = p.CreateGraphics())
            {
                // Painting over with the panel's background color at the same width erases the
                // line; clearing the stored points marks that no line remains.
                g.DrawLine(new Pen(p.BackColor, 2), this.drawnPoint1, this.drawnPoint2);
            }
            drawnPoint1 = Point.Empty;
            drawnPoint2 = Point.Empty;
        }

        /// <summary>
        /// 「イベント」リストグループ用「ドラック」ドロップイベント
        /// </summary>
        private void grp_Event_DragDrop(object sender, DragEventArgs e)
        {
            // The sender can be an icon or a group, as in the leave handler; the line is erased
            // before the move so it does not stay on screen after relayout.
            Panel panel = null;
            if (sender is IconControl)
                panel = (sender as IconControl).Parent as Panel;
            else
                panel = sender as Panel;
            
            // 終了したドラックベースライン削除
            removeLine(panel);
            // アイコンを移動
            moveIcon(e, panel);
        }

        private void moveIcon(DragEventArgs e, Panel p)
        {
            // Uses dropPos from the last DragOver, which holds an index into this same panel.
            IconControl iconControl = (IconControl)e.Data.GetData(typeof(IconControl));

            // Dropping an icon onto itself changes nothing.
            if (iconControl == p.Controls[this.dropPos.controlIndex])
                return;
            if (this.dropPos.isBefore)
            {
                // Dropping just before the next icon when the dragged icon is already right in
                // front of it is also a no-op; the check after the else covers the mirror case of
                // dropping just after the icon it already follows.
                if (iconControl == p.Controls[this.dropPos.controlIndex > 0 ? this.dropPos.controlIndex - 1 : this.dropPos.controlIndex])
                    return;
            }
            else
            {
                if (iconControl == p.Controls[this.dropPos.controlIndex < p.Controls.Count - 1 ? this.dropPos.controlIndex + 1 : this.dropPos.controlIndex])
                    return;
            }

            // ドラックしたアイコンのインデックスがドロップしたアイコンのインデックスより小さい場合
            if (p.Controls.IndexOf(iconControl) < this.dropPos.controlIndex)
                p.Controls.SetChildIndex(iconControl, this.dropPos.isBefore ? this.dropPos.controlIndex - 1 : this.dropPos.controlIndex);
            else
                p.Controls.SetChildIndex(iconControl, this.dropPos.isBefore ? this.dropPos.controlIndex : this.dropPos.controlIndex + 1);

            // Relayout places the icons by their new child order.
            this.relocationIcon();
        }

        /// <summary>
        /// Same handling as the event drop handler, for the verification group; the three handlers
        /// below do the same for their groups.
        /// </summary>
        private void grp_Verify_DragDrop(object sender, DragEventArgs e)
        {
            Panel panel = null;
            if (sender is IconControl)
                panel = (sender as IconControl).Parent as Panel;
            else
                panel = sender as Panel;
            // 終了したドラックベースライン削除
            removeLine(panel);
            // アイコンを移動
            moveIcon(e, panel);
        }

        private void grp_SystemCall_DragDrop(object sender, DragEventArgs e)
        {
            Panel panel = null;
            if (sender is IconControl)
                panel = (sender as IconControl).Parent as Panel;
            else
                panel = sender as Panel;
            // 終了したドラックベースライン削除
            removeLine(panel);
            // アイコンを移動
            moveIcon(e, panel);
        }

        private void grp_DebugReport_DragDrop(object sender, DragEventArgs e)
        {
            Panel panel = null;
            if (sender is IconControl)
                panel = (sender as IconControl).Parent as Panel;
            else
                panel = sender as Panel;
            // 終了したドラックベースライン削除
            removeLine(panel);
            // アイコンを移動
            moveIcon(e, panel);
        }

        private void grp_Plugin_DragDrop(object sender, DragEventArgs e)
        {
            Panel panel = null;
            if (sender is IconControl)
                panel = (sender as IconControl).Parent as Panel;
            else
                panel = sender as Panel;
            // 終了したドラックベースライン削除
            removeLine(panel);
            // アイコンを移動
            moveIcon(e, panel);
        }


        /// <summary>
        /// pnl_Setting Size Changed Event -> Restoreボタンを中央に配置するロジック
        /// </summary>
        private void pnl_Setting_SizeChanged(object sender, EventArgs e)
        {
            // Centers the restore button in the settings bar: width 246 and button 100 give x 73;
            // height 52 and button 22 give y 15.
            int x = (this.pnl_Setting.Width - this.btn_Restore.Width) / 2;
            int y = (this.pnl_Setting.Height - this.btn_Restore.Height) / 2;
            this.btn_Restore.Location = new Point(x, y);
        }

        /// <summary>
        /// 設定初期化
        /// </summary>
        void btn_Restore_Click(object sender, EventArgs e)
        {
            // Clears the icons, empties the stored icon configuration and builds a new manager
            // with the stored plugin manager and no progress form.
            this.clear(); // アイテムのリスト初期化
            Options.itemIconConfig = ""; // ファイルを初期化
            this.setIconsDefault(null); // アイコン初期化
            // Loads the full list because the panel is still in edit mode.
            this.resetIcons(false);
            // The rebuilt icons are switched into edit mode here, because the mode setter is not
            // run again.
            this.modeChange(true); // 変更したモードに切り替える

        }

        #region MouseMoveEvent
        /// <summary>
        /// These handlers only swap the button background images for the hover, leave, press and
        /// release states.
        /// </summary>
        private void btn_Save_MouseHover(object sender, EventArgs e)
        {
            btn_Save.BackgroundImage = Resource.Images.save_on1;
        }

        private void btn_Save_MouseLeave(object sender, EventArgs e)
        {
            btn_Save.BackgroundImage = Resource.Images.save;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Saving ends edit mode; endEditMode does the save.
            endEditMode(); // 編集モードを終了する
        }

        private void btn_Setting_MouseHover(object sender, EventArgs e)
        {
            btn_Setting.BackgroundImage = Resource.Images.setting_on;
        }

        private void btn_Setting_MouseLeave(object sender, EventArgs e)
        {
            btn_Setting.BackgroundImage = Resource.Images.setting;
        }

        void btn_Setting_MouseDown(object sender, MouseEventArgs e)
        {
            btn_Setting.BackgroundImage = Resource.Images.setting_down;
        }

        void btn_Setting_MouseUp(object sender, MouseEventArgs e)
        {
            btn_Setting.BackgroundImage = Resource.Images.setting_on;
        }

        void btn_Save_MouseDown(object sender, MouseEventArgs e)
        {
            btn_Save.BackgroundImage = Resource.Images.save_down;
        }

        void btn_Save_MouseUp(object sender, MouseEventArgs e)
        {
            btn_Save.BackgroundImage = Resource.Images.save_on1;
        }
        #endregion

        /// <summary>
        /// 外部から、シナリオで使える操作要素のdisplayNameのリストを受け取ってセットする
        /// </summary>
        /// <param name="availableOperationList"></param>
        public void setAvailableOperations(List<string> availableOperationList)
        {
            // Any previous restriction is discarded before the new one is built.
            if (this.enableIconDisplayNameList != null) { 
                this.enableIconDisplayNameList.Clear();
                this.enableIconDisplayNameList = null;
            }

            // Every current icon is disabled first; the loops below re-enable only those whose
            // display name is in the new list.
            this.setAllUnsupported();
            this.enableIconDisplayNameList = this.convertAvailableOperationListToDisplayNameList(availableOperationList);

            // リストで指定された操作以外を無効にする
            if (this.enableIconDisplayNameList == null || this.enableIconDisplayNameList.Count() == 0)
            {
                // An input with no recognised ids leaves every current icon disabled, and because
                // the stored list is empty, icons built later are not restricted.
                return;
            }

            // イベント登録
            foreach (Control child in this.grp_Event.Controls)
            {
                // setSupported re-enables the icon when its display name is in the list.
                if (child is IconControl)
                    this.setSupported(child as IconControl);
            }

            // 検証登録
            foreach (Control child in this.grp_Verify.Controls)
                if (child is IconControl)
                    this.setSupported(child as IconControl);

            // システムコール登録
            foreach (Control child in this.grp_SystemCall.Controls)
                if (child is IconControl)
                    this.setSupported(child as IconControl);

            // デバッグレポート登録
            foreach (Control child in this.grp_DebugReport.Controls)
                if (child is IconControl)
                    this.setSupported(child as IconControl);

            // プラグイン登録
            foreach (Control child in this.grp_Plugin.Controls)
                if (child is IconControl)
                    this.setSupported(child as IconControl);
        }
        /// <summary>
        /// 受け取ったavailableOperationList(List an internalIdString)を元に、DisplayNameのリストを作る。
        /// </summary>
        /// <param name="availableOperationList"></param>
        /// <returns></returns>
        private List<string> convertAvailableOperationListToDisplayNameList(List<string> availableOperationList)
        {
            List<string> displayNameList = new List<string>();

            // A null input gives an empty list.
            if (availableOperationList != null)
            {
                foreach (string eventString in availableOperationList)
                {
                    this.addListAfterCheckAllActionTypes(displayNameList, eventString);
                }
            }

            return displayNameList;
        }

        private void addListAfterCheckAllActionTypes(List<string> displayNameList, String eventString)
        {
            // イベント登録
            foreach (EventType type in SortEnum.SortByStringValue(Enum.GetValues(typeof(EventType))))
            {
                // Ids are matched against enum member names and converted to their string values,
                // the same values used as icon display names. The enums are searched in the order
                // event, verification, system call, debug/report; the first match wins, unmatched
                // ids add nothing, and plugin names never match.
                if (eventString == type.ToString())
                {
                    displayNameList.Add(StringEnum.GetStringValue(type));
                    return;
                }
            }

            // 検証登録
            foreach (VerifyType type in SortEnum.SortByStringValue(Enum.GetValues(typeof(VerifyType))))
            {
                if (eventString == type.ToString())
                {
                    displayNameList.Add(StringEnum.GetStringValue(type));
                    return;
                }
            }

            // システムコール登録
            foreach (SystemCallType type in SortEnum.SortByStringValue(Enum.GetValues(typeof(SystemCallType))))
            {
                if (eventString == type.ToString())
                {
                    displayNameList.Add(StringEnum.GetStringValue(type));
                    return;
                }
            }

            // デバッグレポート登録
            foreach (DebugReportType type in SortEnum.SortByStringValue(Enum.GetValues(typeof(DebugReportType))))
            {
                if (eventString == type.ToString())
                {
                    displayNameList.Add(StringEnum.GetStringValue(type));
                    return;
                }
            }
        }

        private void setSupported(IconControl iconControl)
        {
            // With no restriction list the icon is left unchanged.
            if (this.enableIconDisplayNameList == null || this.enableIconDisplayNameList.Count() == 0)
            {
                return;
            }

            // Disabled first and re-enabled only on an exact, case-sensitive match with the icon's
            // display name.
            iconControl.disabled = true;
            foreach (string eventName in this.enableIconDisplayNameList)
            {
                if (eventName == iconControl.getItemDisplayName)
                {
                    iconControl.disabled = false;
                }
            }

        }
        /// <summary>
        /// Clears the disabled flag on every icon in all five groups; the stored restriction list
        /// is kept, so icons rebuilt later by setComponent are restricted again.
        /// </summary>
        public void setAllSupported()
        {
            //コントロール
            foreach (Control child in this.grp_Event.Controls)
            {
                if (child is IconControl)
                {
                    IconControl iconControl = (IconControl)child;
                    if (iconControl.disabled)
                        iconControl.disabled = false;
                }
            }
            foreach (Control child in this.grp_Verify.Controls)
            {
                if (child is IconControl)
                {
                    IconControl iconControl = (IconControl)child;
                    if (iconControl.disabled)
                        iconControl.disabled = false;
                }
            }
            foreach (Control child in this.grp_SystemCall.Controls)
            {
                if (child is IconControl)
                {
                    IconControl iconControl = (IconControl)child;
                    if (iconControl.disabled)
                        iconControl.disabled = false;
                }
            }
            foreach (Control child in this.grp_DebugReport.Controls)
            {
                if (child is IconControl)
                {
                    IconControl iconControl = (IconControl)child;
                    if (iconControl.disabled)
                        iconControl.disabled = false;
                }
            }
            foreach (Control child in this.grp_Plugin.Controls)
            {
                if (child is IconControl)
                {
                    IconControl iconControl = (IconControl)child;
                    if (iconControl.disabled)
                        iconControl.disabled = false;
                }
            }
        }
        /// <summary>
        /// Marks every icon in all five groups as disabled; setAvailableOperations calls it before
        /// re-enabling the allowed icons.
        /// </summary>
        private void setAllUnsupported()
        {
            //コントロール
            foreach (Control child in this.grp_Event.Controls)
            {
                if (child is IconControl)
                {
                    IconControl iconControl = (IconControl)child;
                    iconControl.disabled = true;
                }
            }
            foreach (Control child in this.grp_Verify.Controls)
            {
                if (child is IconControl)
                {
                    IconControl iconControl = (IconControl)child;
                    iconControl.disabled = true;
                }
            }
            foreach (Control child in this.grp_SystemCall.Controls)
            {
                if (child is IconControl)
                {
                    IconControl iconControl = (IconControl)child;
                    iconControl.disabled = true;
                }
            }
            foreach (Control child in this.grp_DebugReport.Controls)
            {
                if (child is IconControl)
                {
                    IconControl iconControl = (IconControl)child;
                    iconControl.disabled = true;
                }
            }
            foreach (Control child in this.grp_Plugin.Controls)
            {
                if (child is IconControl)
                {
                    IconControl iconControl = (IconControl)child;
                    iconControl.disabled = true;
                }
            }
        }

        public void IconPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Looks up the child of this control at the pointer.
            Control control = this.GetChildAtPoint(e.Location);

            if (control != null)    //位置に何かコントロールがあるか
            {
                if (control is IconControl && IsShown == false)   //表示中でないなら
                {
                    // The tooltip shows the icon's disabled-cause text, centered on the icon, and
                    // only when that text is not empty.
                    string displayName = (control as IconControl).disabledCause;
                    if(!string.IsNullOrEmpty(displayName))
                    {
                        toolTip.Show(displayName, control, control.Width / 2, control.Height / 2);
                        this.IsShown = true;
                    }
                }
            }
            // コントロールが(null)でなかったら上の処理で有無が判定できるため、今回のelse時は
            // (null == null)だから判定条件が不十分なため追記
            else           
            {
                // Over no child the tooltip is hidden and may be shown again on the next icon.
                toolTip.Hide(control);
                IsShown = false;
            }
        }



        #region IComponent メンバ
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed together with this control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// Each group panel is docked to the top and auto-sizes with a minimum height of 50, so it
        /// grows as relocationIcon places icons, and the designer locations stack the header panel
        /// and the group panels from panel1 down to the plugin group. Drag handlers are wired to
        /// the group panels here and to each icon in setComponent.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconPanel));
            this.pnl_IconList = new System.Windows.Forms.Panel();
            this.grp_Plugin = new System.Windows.Forms.Panel();
            this.pnl_PluginHeader = new System.Windows.Forms.Panel();
            this.pnl_PluginLine = new System.Windows.Forms.Panel();
            this.lbl_Plugin = new System.Windows.Forms.Label();
            this.grp_DebugReport = new System.Windows.Forms.Panel();
            this.pnl_DebugReportHeader = new System.Windows.Forms.Panel();
            this.pnl_DebugReportLine = new System.Windows.Forms.Panel();
            this.lbl_DebugReport = new System.Windows.Forms.Label();
            this.grp_SystemCall = new System.Windows.Forms.Panel();
            this.pnl_SystemCallHeader = new System.Windows.Forms.Panel();
            this.pnl_SystemCallLine = new System.Windows.Forms.Panel();
            this.lbl_SystemCall = new System.Windows.Forms.Label();
            this.grp_Verify = new System.Windows.Forms.Panel();
            this.pnl_VerifyHeader = new System.Windows.Forms.Panel();
            this.pnl_VerifyLine = new System.Windows.Forms.Panel();
            this.lbl_Verify = new System.Windows.Forms.Label();
            this.grp_Event = new System.Windows.Forms.Panel();
            this.pnl_EventHeader = new System.Windows.Forms.Panel();
            this.pnl_EventLine = new System.Windows.Forms.Panel();
            this.lbl_Event = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_Item = new System.Windows.Forms.Label();
            this.pnl_Setting = new System.Windows.Forms.Panel();
            this.btn_Restore = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Setting = new System.Windows.Forms.Button();
            this.lbl_ShowHide = new System.Windows.Forms.Label();
            this.pnl_IconList.SuspendLayout();
            this.pnl_PluginHeader.SuspendLayout();
            this.pnl_DebugReportHeader.SuspendLayout();
            this.pnl_SystemCallHeader.SuspendLayout();
            this.pnl_VerifyHeader.SuspendLayout();
            this.pnl_EventHeader.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnl_Setting.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_IconList
            // 
            this.pnl_IconList.AutoScroll = true;
            this.pnl_IconList.Controls.Add(this.grp_Plugin);
            this.pnl_IconList.Controls.Add(this.pnl_PluginHeader);
            this.pnl_IconList.Controls.Add(this.grp_DebugReport);
            this.pnl_IconList.Controls.Add(this.pnl_DebugReportHeader);
            this.pnl_IconList.Controls.Add(this.grp_SystemCall);
            this.pnl_IconList.Controls.Add(this.pnl_SystemCallHeader);
            this.pnl_IconList.Controls.Add(this.grp_Verify);
            this.pnl_IconList.Controls.Add(this.pnl_VerifyHeader);
            this.pnl_IconList.Controls.Add(this.grp_Event);
            this.pnl_IconList.Controls.Add(this.pnl_EventHeader);
            this.pnl_IconList.Controls.Add(this.panel1);
            this.pnl_IconList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_IconList.Location = new System.Drawing.Point(0, 0);
            this.pnl_IconList.Name = "pnl_IconList";
            this.pnl_IconList.Padding = new System.Windows.Forms.Padding(5, 3, 5, 10);
            this.pnl_IconList.Size = new System.Drawing.Size(246, 482);
            this.pnl_IconList.TabIndex = 0;
            this.pnl_IconList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnl_IconListSetFocus);
            this.pnl_IconList.Resize += new System.EventHandler(this.pnl_ItemList_Resize);
            // 
            // grp_Plugin
            // 
            this.grp_Plugin.AutoSize = true;
            this.grp_Plugin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grp_Plugin.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_Plugin.Location = new System.Drawing.Point(5, 407);
            this.grp_Plugin.MinimumSize = new System.Drawing.Size(0, 50);
            this.grp_Plugin.Name = "grp_Plugin";
            this.grp_Plugin.Size = new System.Drawing.Size(236, 50);
            this.grp_Plugin.TabIndex = 9;
            this.grp_Plugin.Text = "SystemCall";
            this.grp_Plugin.DragDrop += new System.Windows.Forms.DragEventHandler(this.grp_Plugin_DragDrop);
            this.grp_Plugin.DragOver += new System.Windows.Forms.DragEventHandler(this.grp_Plugin_DragOver);
            this.grp_Plugin.DragLeave += new System.EventHandler(this.grp_Event_DragLeave);
            // 
            // pnl_PluginHeader
            // 
            this.pnl_PluginHeader.Controls.Add(this.pnl_PluginLine);
            this.pnl_PluginHeader.Controls.Add(this.lbl_Plugin);
            this.pnl_PluginHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_PluginHeader.Location = new System.Drawing.Point(5, 372);
            this.pnl_PluginHeader.Name = "pnl_PluginHeader";
            this.pnl_PluginHeader.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.pnl_PluginHeader.Size = new System.Drawing.Size(236, 35);
            this.pnl_PluginHeader.TabIndex = 10;
            // 
            // pnl_PluginLine
            // 
            this.pnl_PluginLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_PluginLine.Location = new System.Drawing.Point(96, 10);
            this.pnl_PluginLine.Name = "pnl_PluginLine";
            this.pnl_PluginLine.Size = new System.Drawing.Size(135, 20);
            this.pnl_PluginLine.TabIndex = 3;
            // 
            // lbl_Plugin
            // 
            this.lbl_Plugin.AutoSize = true;
            this.lbl_Plugin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Plugin.Location = new System.Drawing.Point(5, 10);
            this.lbl_Plugin.Name = "lbl_Plugin";
            this.lbl_Plugin.Size = new System.Drawing.Size(91, 12);
            this.lbl_Plugin.TabIndex = 2;
            this.lbl_Plugin.Text = "Debug / Report";
            this.lbl_Plugin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grp_DebugReport
            // 
            this.grp_DebugReport.AutoSize = true;
            this.grp_DebugReport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grp_DebugReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_DebugReport.Location = new System.Drawing.Point(5, 322);
            this.grp_DebugReport.MinimumSize = new System.Drawing.Size(0, 50);
            this.grp_DebugReport.Name = "grp_DebugReport";
            this.grp_DebugReport.Size = new System.Drawing.Size(236, 50);
            this.grp_DebugReport.TabIndex = 6;
            this.grp_DebugReport.Text = "SystemCall";
            this.grp_DebugReport.DragDrop += new System.Windows.Forms.DragEventHandler(this.grp_DebugReport_DragDrop);
            this.grp_DebugReport.DragOver += new System.Windows.Forms.DragEventHandler(this.grp_DebugReport_DragOver);
            this.grp_DebugReport.DragLeave += new System.EventHandler(this.grp_Event_DragLeave);
            // 
            // pnl_DebugReportHeader
            // 
            this.pnl_DebugReportHeader.Controls.Add(this.pnl_DebugReportLine);
            this.pnl_DebugReportHeader.Controls.Add(this.lbl_DebugReport);
            this.pnl_DebugReportHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_DebugReportHeader.Location = new System.Drawing.Point(5, 287);
            this.pnl_DebugReportHeader.Name = "pnl_DebugReportHeader";
            this.pnl_DebugReportHeader.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.pnl_DebugReportHeader.Size = new System.Drawing.Size(236, 35);
            this.pnl_DebugReportHeader.TabIndex = 7;
            // 
            // pnl_DebugReportLine
            // 
            this.pnl_DebugReportLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_DebugReportLine.Location = new System.Drawing.Point(96, 10);
            this.pnl_DebugReportLine.Name = "pnl_DebugReportLine";
            this.pnl_DebugReportLine.Size = new System.Drawing.Size(135, 20);
            this.pnl_DebugReportLine.TabIndex = 3;
            this.pnl_DebugReportLine.SizeChanged += new System.EventHandler(this.pnl_EventLine_SizeChanged);
            this.pnl_DebugReportLine.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl__PaintDrawLine);
            // 
            // lbl_DebugReport
            // 
            this.lbl_DebugReport.AutoSize = true;
            this.lbl_DebugReport.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_DebugReport.Location = new System.Drawing.Point(5, 10);
            this.lbl_DebugReport.Name = "lbl_DebugReport";
            this.lbl_DebugReport.Size = new System.Drawing.Size(91, 12);
            this.lbl_DebugReport.TabIndex = 2;
            this.lbl_DebugReport.Text = "Debug / Report";
            this.lbl_DebugReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grp_SystemCall
            // 
            this.grp_SystemCall.AutoSize = true;
            this.grp_SystemCall.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grp_SystemCall.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_SystemCall.Location = new System.Drawing.Point(5, 237);
            this.grp_SystemCall.MinimumSize = new System.Drawing.Size(0, 50);
            this.grp_SystemCall.Name = "grp_SystemCall";
            this.grp_SystemCall.Size = new System.Drawing.Size(236, 50);
            this.grp_SystemCall.TabIndex = 2;
            this.grp_SystemCall.Text = "SystemCall";
            this.grp_SystemCall.DragDrop += new System.Windows.Forms.DragEventHandler(this.grp_SystemCall_DragDrop);
            this.grp_SystemCall.DragOver += new System.Windows.Forms.DragEventHandler(this.grp_SystemCall_DragOver);
            this.grp_SystemCall.DragLeave += new System.EventHandler(this.grp_Event_DragLeave);
            // 
            // pnl_SystemCallHeader
            // 
            this.pnl_SystemCallHeader.Controls.Add(this.pnl_SystemCallLine);
            this.pnl_SystemCallHeader.Controls.Add(this.lbl_SystemCall);
            this.pnl_SystemCallHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SystemCallHeader.Location = new System.Drawing.Point(5, 202);
            this.pnl_SystemCallHeader.Name = "pnl_SystemCallHeader";
            this.pnl_SystemCallHeader.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.pnl_SystemCallHeader.Size = new System.Drawing.Size(236, 35);
            this.pnl_SystemCallHeader.TabIndex = 4;
            // 
            // pnl_SystemCallLine
            // 
            this.pnl_SystemCallLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_SystemCallLine.Location = new System.Drawing.Point(75, 10);
            this.pnl_SystemCallLine.Name = "pnl_SystemCallLine";
            this.pnl_SystemCallLine.Size = new System.Drawing.Size(156, 20);
            this.pnl_SystemCallLine.TabIndex = 3;
            this.pnl_SystemCallLine.SizeChanged += new System.EventHandler(this.pnl_EventLine_SizeChanged);
            this.pnl_SystemCallLine.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl__PaintDrawLine);
            // 
            // lbl_SystemCall
            // 
            this.lbl_SystemCall.AutoSize = true;
            this.lbl_SystemCall.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SystemCall.Location = new System.Drawing.Point(5, 10);
            this.lbl_SystemCall.Name = "lbl_SystemCall";
            this.lbl_SystemCall.Size = new System.Drawing.Size(70, 12);
            this.lbl_SystemCall.TabIndex = 2;
            this.lbl_SystemCall.Text = "SystemCall";
            this.lbl_SystemCall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grp_Verify
            // 
            this.grp_Verify.AutoSize = true;
            this.grp_Verify.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grp_Verify.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_Verify.Location = new System.Drawing.Point(5, 152);
            this.grp_Verify.MinimumSize = new System.Drawing.Size(0, 50);
            this.grp_Verify.Name = "grp_Verify";
            this.grp_Verify.Size = new System.Drawing.Size(236, 50);
            this.grp_Verify.TabIndex = 1;
            this.grp_Verify.Text = "Verify";
            this.grp_Verify.DragDrop += new System.Windows.Forms.DragEventHandler(this.grp_Verify_DragDrop);
            this.grp_Verify.DragOver += new System.Windows.Forms.DragEventHandler(this.grp_Verify_DragOver);
            this.grp_Verify.DragLeave += new System.EventHandler(this.grp_Event_DragLeave);
            // 
            // pnl_VerifyHeader
            // 
            this.pnl_VerifyHeader.Controls.Add(this.pnl_VerifyLine);
            this.pnl_VerifyHeader.Controls.Add(this.lbl_Verify);
            this.pnl_VerifyHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_VerifyHeader.Location = new System.Drawing.Point(5, 117);
            this.pnl_VerifyHeader.Name = "pnl_VerifyHeader";
            this.pnl_VerifyHeader.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.pnl_VerifyHeader.Size = new System.Drawing.Size(236, 35);
            this.pnl_VerifyHeader.TabIndex = 3;
            // 
            // pnl_VerifyLine
            // 
            this.pnl_VerifyLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_VerifyLine.Location = new System.Drawing.Point(48, 10);
            this.pnl_VerifyLine.Name = "pnl_VerifyLine";
            this.pnl_VerifyLine.Size = new System.Drawing.Size(183, 20);
            this.pnl_VerifyLine.TabIndex = 3;
            this.pnl_VerifyLine.SizeChanged += new System.EventHandler(this.pnl_EventLine_SizeChanged);
            this.pnl_VerifyLine.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl__PaintDrawLine);
            // 
            // lbl_Verify
            // 
            this.lbl_Verify.AutoSize = true;
            this.lbl_Verify.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Verify.Location = new System.Drawing.Point(5, 10);
            this.lbl_Verify.Name = "lbl_Verify";
            this.lbl_Verify.Size = new System.Drawing.Size(43, 12);
            this.lbl_Verify.TabIndex = 2;
            this.lbl_Verify.Text = "Verify1";
            this.lbl_Verify.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grp_Event
            // 
            this.grp_Event.AutoSize = true;
            this.grp_Event.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grp_Event.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_Event.Location = new System.Drawing.Point(5, 67);
            this.grp_Event.MinimumSize = new System.Drawing.Size(0, 50);
            this.grp_Event.Name = "grp_Event";
            this.grp_Event.Size = new System.Drawing.Size(236, 50);
            this.grp_Event.TabIndex = 0;
            this.grp_Event.Text = "Event";
            this.grp_Event.DragDrop += new System.Windows.Forms.DragEventHandler(this.grp_Event_DragDrop);
            this.grp_Event.DragOver += new System.Windows.Forms.DragEventHandler(this.grp_Event_DragOver);
            this.grp_Event.DragLeave += new System.EventHandler(this.grp_Event_DragLeave);
            // 
            // pnl_EventHeader
            // 
            this.pnl_EventHeader.Controls.Add(this.pnl_EventLine);
            this.pnl_EventHeader.Controls.Add(this.lbl_Event);
            this.pnl_EventHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_EventHeader.Location = new System.Drawing.Point(5, 37);
            this.pnl_EventHeader.MinimumSize = new System.Drawing.Size(0, 10);
            this.pnl_EventHeader.Name = "pnl_EventHeader";
            this.pnl_EventHeader.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_EventHeader.Size = new System.Drawing.Size(236, 30);
            this.pnl_EventHeader.TabIndex = 5;
            // 
            // pnl_EventLine
            // 
            this.pnl_EventLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_EventLine.Location = new System.Drawing.Point(41, 5);
            this.pnl_EventLine.Name = "pnl_EventLine";
            this.pnl_EventLine.Size = new System.Drawing.Size(190, 20);
            this.pnl_EventLine.TabIndex = 1;
            this.pnl_EventLine.SizeChanged += new System.EventHandler(this.pnl_EventLine_SizeChanged);
            this.pnl_EventLine.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl__PaintDrawLine);
            // 
            // lbl_Event
            // 
            this.lbl_Event.AutoSize = true;
            this.lbl_Event.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Event.Location = new System.Drawing.Point(5, 5);
            this.lbl_Event.Name = "lbl_Event";
            this.lbl_Event.Size = new System.Drawing.Size(36, 12);
            this.lbl_Event.TabIndex = 0;
            this.lbl_Event.Text = "Event";
            this.lbl_Event.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_Item);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.panel1.Size = new System.Drawing.Size(236, 34);
            this.panel1.TabIndex = 8;
            // 
            // lbl_Item
            // 
            this.lbl_Item.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Item.Location = new System.Drawing.Point(5, 0);
            this.lbl_Item.Name = "lbl_Item";
            this.lbl_Item.Size = new System.Drawing.Size(120, 34);
            this.lbl_Item.TabIndex = 2;
            this.lbl_Item.Text = "Oper";
            this.lbl_Item.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_Setting
            // 
            this.pnl_Setting.Controls.Add(this.btn_Restore);
            this.pnl_Setting.Controls.Add(this.btn_Save);
            this.pnl_Setting.Controls.Add(this.btn_Setting);
            this.pnl_Setting.Controls.Add(this.lbl_ShowHide);
            this.pnl_Setting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Setting.Location = new System.Drawing.Point(0, 482);
            this.pnl_Setting.Name = "pnl_Setting";
            this.pnl_Setting.Padding = new System.Windows.Forms.Padding(10);
            this.pnl_Setting.Size = new System.Drawing.Size(246, 52);
            this.pnl_Setting.TabIndex = 1;
            this.pnl_Setting.SizeChanged += new System.EventHandler(this.pnl_Setting_SizeChanged);
            // 
            // btn_Restore
            // 
            this.btn_Restore.AutoSize = true;
            this.btn_Restore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_Restore.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.btn_Restore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Restore.FlatAppearance.BorderSize = 0;
            this.btn_Restore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Restore.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btn_Restore.Location = new System.Drawing.Point(85, 19);
            this.btn_Restore.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Restore.Name = "btn_Restore";
            this.btn_Restore.Size = new System.Drawing.Size(100, 22);
            this.btn_Restore.TabIndex = 21;
            this.btn_Restore.Text = "Restore Default";
            this.btn_Restore.UseVisualStyleBackColor = false;
            this.btn_Restore.Visible = false;
            this.btn_Restore.Click += new System.EventHandler(this.btn_Restore_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Save.BackgroundImage")));
            this.btn_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Save.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_Save.FlatAppearance.BorderSize = 0;
            this.btn_Save.Location = new System.Drawing.Point(42, 10);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.AutoSize = true;
            this.btn_Save.Text = "Save";
            this.btn_Save.Size = new System.Drawing.Size(32, 32);
            this.btn_Save.TabIndex = 22;
            this.btn_Save.Visible = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            this.btn_Save.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Save_MouseDown);
            this.btn_Save.MouseLeave += new System.EventHandler(this.btn_Save_MouseLeave);
            this.btn_Save.MouseHover += new System.EventHandler(this.btn_Save_MouseHover);
            this.btn_Save.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Save_MouseUp);
            // 
            // btn_Setting
            // 
            this.btn_Setting.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.btn_Setting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Setting.BackgroundImage")));
            this.btn_Setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Setting.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_Setting.FlatAppearance.BorderSize = 0;
            this.btn_Setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Setting.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btn_Setting.Location = new System.Drawing.Point(10, 10);
            this.btn_Setting.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Setting.Name = "btn_Setting";
            this.btn_Setting.AutoSize = true;
            this.btn_Setting.Text = "Settings";
            this.btn_Setting.Size = new System.Drawing.Size(32, 32);
            this.btn_Setting.TabIndex = 20;
            this.btn_Setting.UseVisualStyleBackColor = false;
            this.btn_Setting.Click += new System.EventHandler(this.btn_Setting_Click);
            this.btn_Setting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Setting_MouseDown);
            this.btn_Setting.MouseLeave += new System.EventHandler(this.btn_Setting_MouseLeave);
            this.btn_Setting.MouseHover += new System.EventHandler(this.btn_Setting_MouseHover);
            this.btn_Setting.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Setting_MouseUp);
            // 
            // lbl_ShowHide
            // 
            this.lbl_ShowHide.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_ShowHide.Location = new System.Drawing.Point(168, 10);
            this.lbl_ShowHide.Name = "lbl_ShowHide";
            this.lbl_ShowHide.Size = new System.Drawing.Size(68, 32);
            this.lbl_ShowHide.TabIndex = 0;
            this.lbl_ShowHide.Text = "More >>";
            this.lbl_ShowHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_ShowHide.Click += new System.EventHandler(this.lbl_ShowHide_Click);
            // 
            // IconPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnl_IconList);
            this.Controls.Add(this.pnl_Setting);
            this.Name = "IconPanel";
            this.Size = new System.Drawing.Size(246, 534);
            this.Leave += new System.EventHandler(this.IconPanel_Leave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IconPanel_MouseMove);
            this.pnl_IconList.ResumeLayout(false);
            this.pnl_IconList.PerformLayout();
            this.pnl_PluginHeader.ResumeLayout(false);
            this.pnl_PluginHeader.PerformLayout();
            this.pnl_DebugReportHeader.ResumeLayout(false);
            this.pnl_DebugReportHeader.PerformLayout();
            this.pnl_SystemCallHeader.ResumeLayout(false);
            this.pnl_SystemCallHeader.PerformLayout();
            this.pnl_VerifyHeader.ResumeLayout(false);
            this.pnl_VerifyHeader.PerformLayout();
            this.pnl_EventHeader.ResumeLayout(false);
            this.pnl_EventHeader.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnl_Setting.ResumeLayout(false);
            this.pnl_Setting.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
