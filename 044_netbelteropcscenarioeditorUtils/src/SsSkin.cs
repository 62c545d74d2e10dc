/*
 * Applies one visual theme to Windows Forms and Telerik control trees. The static constructor
 * loads Noto Sans TTF files from a Font folder under the application base directory. It builds
 * three font sets from those files, from the system default family and from YU Gothic, and getFont
 * picks a set by the current UI culture. setStyle walks a control's children, chooses colors and
 * fonts by control type and Name, attaches the owner-draw and EnabledChanged handlers defined
 * here, and recurses into containers; Telerik controls go to setRadStyle, which can recurse back
 * into setStyle. The draw handlers, MyRenderer and MyColors read the static color fields at paint
 * time, so a color changed later shows on the next repaint.
 */
using net.beltero.bsl.utils;
using net.beltero.bsl.win32.classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using CommonComponent;
namespace net.beltero.pc.scenarioeditorUtils
{
    using WinApis = net.beltero.bsl.win32.classes.WinApis;
    /// <summary>
    /// A static class, so the static constructor runs before any member is first used, and the font
    /// loading happens on the first getFont or setStyle call.
    /// </summary>
    public static class SsSkin
    {
        /// <summary>
        /// Chooses a size and weight within the culture's font set in getFont: Normal9f is 9pt
        /// regular, Normal 10pt regular, Bold 10pt bold, Bold12f 12pt bold, Small 8pt regular,
        /// Normal12f 12pt regular and Normal11f 11pt regular.
        /// </summary>
        public enum FontType
        {
            Normal,
            Bold,
            Bold12f,
			Normal9f,
            Small,
            Normal12f,
            Normal11f,
            /// <summary>
            /// normalFont, TitleLabel, TitleLabel2 and Button have no case of their own in getFont,
            /// so each gets the default branch, which is the 10pt regular font of the set.
            /// </summary>
            normalFont,
            TitleLabel,
            TitleLabel2,
            Button
        }
        /// <summary>
        /// The color fields are public and writable. setStyle copies them into control properties
        /// when it runs, while the draw handlers and MyColors read them again on every paint.
        /// </summary>
        public static Color topMenuColor = Color.FromArgb(206, 206, 206);
        public static Color panelBackColor = Color.FromArgb(240, 240, 240);
        public static Color leftPanelBackColor = Color.FromArgb(234, 234, 234);
        public static Color textBoxBackColor = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Fill for selected rows in list boxes, combo boxes and list views, for the selected tab,
        /// and for menu item selection through MyColors.
        /// </summary>
        public static Color selectedListItemColor = Color.FromArgb(205, 209, 251);
        /// <summary>
        /// Fill used by listBox_DrawItem for even-indexed unselected rows; odd rows use
        /// listBoxBackColor, which gives alternating stripes.
        /// </summary>
        public static Color listBoxBackColor2 = Color.FromArgb(247, 247, 247);
        public static Color listBoxBackColor = Color.FromArgb(255, 255, 255);
        public static Color borderColor = Color.FromArgb(221, 221, 221);
        public static Color mainPanelBorderColor = Color.FromArgb(217, 217, 217);
        /// <summary>
        /// Text color for unselected tab headers and for items drawn in the disabled state of
        /// owner-drawn combo boxes.
        /// </summary>
        public static Color disabledFontColor = Color.FromArgb(180, 180, 180);
        public static Color topMenuFontColor = Color.FromArgb(64, 63, 61);
        public static Color toolbarLineColor = Color.FromArgb(217, 217, 217);

        public static Color labelFontColor = Color.FromArgb(91, 90, 86);
        public static Color titleLabelFontColor = Color.FromArgb(64, 63, 61);
        public static Color ListitemFontColor = Color.FromArgb(64, 63, 61);
        public static Color textBoxFontColor = Color.FromArgb(128, 127, 123);
        /// <summary>
        /// Applied, with the Normal font, only to the warning labels listed by Name in setStyle.
        /// </summary>
        public static Color warningColor = Color.HotPink;
        public static Color IconListHeaderFontColor = Color.FromArgb(128, 127, 123);
        public static Color IconListHeaderLineColor = Color.FromArgb(221, 221, 221);
        public static Color buttonFontColor = Color.FromArgb(0, 0, 0);
        public static Color buttonBorderColor = Color.FromArgb(217, 217, 217);
        public static Color buttonMouseDownColor = Color.FromArgb(227, 227, 227);
        public static Color buttonMouseOverColor = Color.FromArgb(234, 234,234);
        public static Color buttonBackColor = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// Buttons get this second, darker set instead of the first one only when setStyle receives
        /// an option with isNotMainForm set.
        /// </summary>
        public static Color buttonFontColor1 = Color.FromArgb(255, 255, 255);
        public static Color buttonBorderColor1 = Color.FromArgb(112, 112, 112);
        public static Color buttonMouseDownColor1 = Color.FromArgb(64, 63, 61);
        public static Color buttonMouseOverColor1 = Color.FromArgb(128, 127, 123);
        public static Color buttonBackColor1 = Color.FromArgb(88, 88, 88);

        public static Color invalidateMarkColor = Color.FromArgb(191, 39, 32);

        /// <summary>
        /// Holds the Noto Sans files added in the static constructor. The fields built from
        /// Families[0] use families from this collection, so it is kept in a static field for the
        /// lifetime of the type.
        /// </summary>
        private static PrivateFontCollection privateFonts = new PrivateFontCollection();

        /// <summary>
        /// Every font field starts as Control.DefaultFont. If the static constructor's try block
        /// throws partway, the fields already assigned keep their new fonts and the rest keep the
        /// default, so getFont never returns an unassigned field.
        /// </summary>
        private static Font notoSansBold = Control.DefaultFont;
        private static Font notoSans12fBold = Control.DefaultFont;
        private static Font notoSans = Control.DefaultFont;
        private static Font notoSans9f = Control.DefaultFont;
        private static Font notoSansSmall = Control.DefaultFont;
        private static Font notoSans12f = Control.DefaultFont;
        private static Font notoSans11f = Control.DefaultFont;

        /// <summary>
        /// Built from Control.DefaultFont's family at fixed sizes. getFont uses this set for any UI
        /// culture other than ko-KR, en-US and ja-JP.
        /// </summary>
        private static Font defaultFontBold = Control.DefaultFont;
        private static Font defaultFont12fBold = Control.DefaultFont;
        private static Font defaultFont = Control.DefaultFont;
        private static Font defaultFont9f = Control.DefaultFont;
        private static Font defaultFontSmall = Control.DefaultFont;
        private static Font defaultFont12f = Control.DefaultFont;
        private static Font defaultFont11f = Control.DefaultFont;

        /// <summary>
        /// Replaced only when a family named exactly "YU Gothic" is installed. Otherwise ja-JP gets
        /// Control.DefaultFont for every FontType, with no change in size.
        /// </summary>
        private static Font YUGothicFontBold = Control.DefaultFont;
        private static Font YUGothicFont12fBold = Control.DefaultFont;
        private static Font YUGothicFont = Control.DefaultFont;
        private static Font YUGothicFont9f = Control.DefaultFont;
        private static Font YUGothicFontSmall = Control.DefaultFont;
        private static Font YUGothicFont12f = Control.DefaultFont;
        private static Font YUGothicFont11f = Control.DefaultFont;

        /// <summary>
        /// Loads the bundled Noto Sans files, then builds the Noto, default-family and YU Gothic
        /// font sets in that order. The one catch only logs the error, so a failure at any step
        /// leaves that field and every later field at Control.DefaultFont.
        /// </summary>
        static SsSkin()
        {
            // Four TTF files are expected in a Font subfolder of the application base directory.
            string boldTtfPath = AppDomain.CurrentDomain.BaseDirectory + "\\Font\\NotoSans-Bold.ttf";
            string boldItalicTtfPath = AppDomain.CurrentDomain.BaseDirectory + "\\Font\\NotoSans-BoldItalic.ttf";
            string italicTtfPath = AppDomain.CurrentDomain.BaseDirectory + "\\Font\\NotoSans-Italic.ttf";
            string regularTtfPath = AppDomain.CurrentDomain.BaseDirectory + "\\Font\\NotoSans-Regular.ttf";

            try
            {
                // Replaces a collection that already has families with an empty one, so the files
                // added below are the only families it holds.
                if (privateFonts.Families.Length != 0)
                {
                    privateFonts = new PrivateFontCollection();
                }

                // PrivateFontCollection.AddFontFile throws when the file is missing. The catch
                // below is then reached before any Noto, default or YU Gothic font is built. The
                // regular file is added first.
                privateFonts.AddFontFile(regularTtfPath);
                privateFonts.AddFontFile(boldTtfPath);
                privateFonts.AddFontFile(boldItalicTtfPath);
                privateFonts.AddFontFile(italicTtfPath);



                // Every Noto size and style is requested from Families[0], the family the
                // collection lists first; bold is obtained by asking that family for
                // FontStyle.Bold.
                notoSans9f = new Font(privateFonts.Families[0], 9f, FontStyle.Regular);
                notoSans = new Font(privateFonts.Families[0], 10f, FontStyle.Regular);
                notoSansBold = new Font(privateFonts.Families[0], 10f, FontStyle.Bold);
                notoSans12fBold = new Font(privateFonts.Families[0], 12f, FontStyle.Bold);
                notoSansSmall = new Font(privateFonts.Families[0], 8f, FontStyle.Regular);
                notoSans12f = new Font(privateFonts.Families[0], 12f, FontStyle.Regular);
                notoSans11f = new Font(privateFonts.Families[0], 11f, FontStyle.Regular);

                // Same sizes and styles as the Noto set, built from the family of
                // Control.DefaultFont.
                defaultFont9f = new Font(Control.DefaultFont.FontFamily, 9f, FontStyle.Regular);
                defaultFont = new Font(Control.DefaultFont.FontFamily, 10f, FontStyle.Regular);
                defaultFontBold = new Font(Control.DefaultFont.FontFamily, 10f, FontStyle.Bold);
                defaultFont12fBold = new Font(Control.DefaultFont.FontFamily, 12f, FontStyle.Bold);
                defaultFontSmall = new Font(Control.DefaultFont.FontFamily, 8f, FontStyle.Regular);
                defaultFont12f = new Font(Control.DefaultFont.FontFamily, 12f, FontStyle.Regular);
                defaultFont11f = new Font(Control.DefaultFont.FontFamily, 11f, FontStyle.Regular);

                // The YU Gothic set is only built when IsFontInstalled finds that exact family
                // name; otherwise its fields stay at Control.DefaultFont.
                if (IsFontInstalled("YU Gothic"))
                {
                    YUGothicFontBold = new Font("YU Gothic", 10f, FontStyle.Bold);
                    YUGothicFont12fBold = new Font("YU Gothic", 12f, FontStyle.Bold);
                    YUGothicFont = new Font("YU Gothic", 10f, FontStyle.Regular);
                    YUGothicFont9f = new Font("YU Gothic", 9f, FontStyle.Regular);
                    YUGothicFontSmall = new Font("YU Gothic", 8f, FontStyle.Regular);
                    YUGothicFont12f = new Font("YU Gothic", 12f, FontStyle.Regular);
                    YUGothicFont11f = new Font("YU Gothic", 11f, FontStyle.Regular);

                }
            }
            catch (Exception ex)
            {

                // The logged path is always the bold file's, whichever of the steps above threw.
                Logger.Error("setStyle AddFontFile Error =>> {0}, path ===> {1}", ex.ToString(), boldTtfPath);
            }
        }

        /// <summary>
        /// Walks the installed font families and returns true at the first family whose Name equals
        /// fontName. string.Equals is ordinal and case-sensitive, so the name must match exactly,
        /// including case. The InstalledFontCollection is disposed by the using block on both
        /// return paths.
        /// </summary>
        public static bool IsFontInstalled(string fontName)
        {
            using (var fontCollection = new InstalledFontCollection())
            {
                foreach (var fontFamily in fontCollection.Families)
                {
                    if (fontFamily.Name.Equals(fontName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Styles the direct children of control, not control itself. Containers such as panels,
        /// group boxes and tab pages are styled by recursive calls. Each child sits in its own try,
        /// so one failure is logged and the loop moves on to the next sibling. ssSkinOption chooses
        /// the dark button colors (isNotMainForm) and transparent plain panels
        /// (panelBackcolorIsTransParent); null means neither. Handlers are attached with +=, so
        /// styling the same controls again adds another subscription of each handler.
        /// </summary>
        public static void setStyle(Control control, SsSkinOption ssSkinOption = null)
        {
            foreach (Control c in control.Controls)
            {
                try
                {  
                    if(((Control)c).Name == "TypeKeyCodeForm")
                    {
                        Console.WriteLine("test");
                    }
                    // && binds tighter than ||, so this branch takes plain WinForms TextBoxes that
                    // are not RadControls, plus every SSTextBox.
                    if (c is System.Windows.Forms.TextBox && !(c is Telerik.WinControls.RadControl)
                        || c is CommonComponent.SSTextBox)
                    {
                        if (!(c is CommonComponent.SSTextBox))
                        {
                            var box = (System.Windows.Forms.TextBox)c;
                            box.Font = SsSkin.getFont(SsSkin.FontType.Normal9f);
                            // Read-only boxes start with the panel color. Later EnabledChanged
                            // events recolor by Enabled only, so a read-only box that is disabled
                            // and then re-enabled becomes textBoxBackColor.
                            box.BackColor = box.ReadOnly ? SsSkin.panelBackColor : SsSkin.textBoxBackColor;
                            box.BorderStyle = BorderStyle.Fixed3D;
                            box.ForeColor = SsSkin.textBoxFontColor;
                            box.EnabledChanged += textBox_EnabledChanged;
                            // Ends the work on a plain TextBox here so the SSTextBox steps below
                            // run only for SSTextBox.
                            continue;
                        }
                        // An SSTextBox gets the same font and colors as a plain TextBox, plus its
                        // own BorderColor.
                        CommonComponent.SSTextBox input = c as CommonComponent.SSTextBox;
                        input.Font = SsSkin.getFont(SsSkin.FontType.Normal9f);
                        if (input.ReadOnly)
                            input.BackColor = SsSkin.panelBackColor;
                        else
                            input.BackColor = SsSkin.textBoxBackColor;

                        input.BorderStyle = BorderStyle.Fixed3D;
                        input.ForeColor = SsSkin.textBoxFontColor;
                        // textBox_EnabledChanged recolors only senders that are
                        // System.Windows.Forms.TextBox.
                        input.EnabledChanged += textBox_EnabledChanged;
                        input.BorderColor = borderColor;
                    }
                    else if (c is System.Windows.Forms.Label)
                    {
                        // This label is skipped entirely and keeps its designer colors and font.
                        if (((Control)c).Name == "lbl_AccountState")
                            continue;


                        // These two labels get labelFontColor here and then also take the final
                        // else branch of the chain below, which sets the same color and the Normal
                        // font.
                        if (((Control)c).Name == "lbl_OCRResult"
                            || ((Control)c).Name == "lbl_HowToAddLanguage")
                        {
                            ((Control)c).ForeColor = SsSkin.labelFontColor;
                        }

                        // The chain below is chosen by Name. The listed warning labels get
                        // warningColor with the Normal font, lbl_Scenario, lbl_Step and lbl_Item
                        // get topMenuFontColor with Bold12f, and every other label gets
                        // labelFontColor with Normal. Radio buttons and check boxes that follow
                        // also get labelFontColor and Normal.
                        if (((Control)c).Name == "lbl_WarningNavigate"
                            || ((Control)c).Name == "lbl_VerifyWarningNavigate"
                            || ((Control)c).Name == "lbl_WarningWindowObject"
                            || ((Control)c).Name == "lbl_EventBrowserWarning"
                            || ((Control)c).Name == "lbl_VerifyChangeImageWarning"
                            || ((Control)c).Name == "lbl_EventRepeatAdvDetailWarning"
                            || ((Control)c).Name == "lbl_IncorrectPassword"
                            || ((Control)c).Name == "lbl_PasswordsDoNotMatch"
                            || ((Control)c).Name == "lbl_SystemCallKillAltF4Warning"
                            || ((Control)c).Name == "lbl_EventExecuteScenarioNotice"
                            || ((Control)c).Name == "lbl_WarningBlockUserInput")
                        {
                            ((Control)c).ForeColor = SsSkin.warningColor;
                            ((Control)c).Font = SsSkin.getFont(SsSkin.FontType.Normal);
                        }
                        else if (((Control)c).Name == "lbl_Scenario"
                                    || ((Control)c).Name == "lbl_Step"
                                    || ((Control)c).Name == "lbl_Item")
                        {
                            ((Control)c).ForeColor = SsSkin.topMenuFontColor;
                            ((Control)c).Font = SsSkin.getFont(SsSkin.FontType.Bold12f);
                        }
                        else
                        {
                            ((Control)c).ForeColor = SsSkin.labelFontColor;
                            ((Control)c).Font = SsSkin.getFont(SsSkin.FontType.Normal);
                        }
                    }
                    else if (c is System.Windows.Forms.RadioButton)
                    {
                        ((Control)c).ForeColor = SsSkin.labelFontColor;
                        ((Control)c).Font = SsSkin.getFont(SsSkin.FontType.Normal);
                    }
                    else if (c is System.Windows.Forms.CheckBox)
                    {
                        ((Control)c).ForeColor = SsSkin.labelFontColor;
                        ((Control)c).Font = SsSkin.getFont(SsSkin.FontType.Normal);

                        // Check boxes shown with Button appearance are made flat like buttons.
                        // CheckedBackColor is set to the mouse-down color, so a checked toggle
                        // looks pressed; MouseOverBackColor is not set here.
                        var tem = c as System.Windows.Forms.CheckBox;
                        if (tem.Appearance == System.Windows.Forms.Appearance.Button)
                        {
                            tem.Font = SsSkin.getFont(SsSkin.FontType.Normal);
                            tem.FlatStyle = FlatStyle.Flat;
                            tem.FlatAppearance.BorderColor = SsSkin.buttonBorderColor;
                            tem.FlatAppearance.MouseDownBackColor = SsSkin.buttonMouseDownColor;
                            tem.FlatAppearance.CheckedBackColor = SsSkin.buttonMouseDownColor;
                            tem.BackColor = SsSkin.buttonBackColor;
                            tem.ForeColor = SsSkin.buttonFontColor;
                        }
                    }
                    else if (c is CommonComponent.SSComboBox)
                    {
                        // Every SSComboBox gets the border color. Except for the names listed
                        // below, each is then switched to OwnerDrawFixed with the Normal9f font
                        // and painted by comboBox_DrawItem.
                        var combo = ((CommonComponent.SSComboBox)c);
                        combo.BorderColor = borderColor;

                        // These names skip owner drawing and the font change and keep their
                        // default item drawing. The ListBox branch that follows sets
                        // OwnerDrawVariable and attaches listBox_DrawItem for every list box.
                        if (((Control)c).Name == "cbo_EventList"
                                || ((Control)c).Name == "cbo_SystemCallList"
                                || ((Control)c).Name == "cbo_VerifyList"
                                || ((Control)c).Name == "cbo_DebugReportList"
                                || ((Control)c).Name == "cbo_ItemDivision"
								|| ((Control)c).Name == "cbo_PluginList")
                            continue;

                        ((ComboBox)combo).DrawMode = DrawMode.OwnerDrawFixed;
                        ((Control)combo).Font = SsSkin.getFont(SsSkin.FontType.Normal9f);
                        ((ComboBox)combo).DrawItem += new DrawItemEventHandler(comboBox_DrawItem);
                    }
                    else if (c is System.Windows.Forms.ListBox)
                    {
                        ((ListBox)c).BackColor = listBoxBackColor;
                        ((ListBox)c).DrawMode = DrawMode.OwnerDrawVariable;
                        ((ListBox)c).DrawItem += new DrawItemEventHandler(listBox_DrawItem);
                    }
                    else if (c is System.Windows.Forms.ListView)
                    {
                        // listView_Items only gets the Bold12f font and keeps native drawing.
                        // Every other ListView is owner-drawn through lv_DrawColumnHeader and
                        // lv_DrawSubItem.
                        if (((Control)c).Name == "listView_Items")
                        {
                            ((Control)c).Font = SsSkin.getFont(SsSkin.FontType.Bold12f);
                            continue;
                        }

                        ((ListView)c).BackColor = SsSkin.listBoxBackColor;
                        ((ListView)c).OwnerDraw = true;
                        ((ListView)c).DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(lv_DrawColumnHeader);
                        ((ListView)c).DrawSubItem += new DrawListViewSubItemEventHandler(lv_DrawSubItem);
                    }
                    else if (c is System.Windows.Forms.Button)
                    {
                        // Every button is made flat with the Normal font. The dark "1" color set
                        // is used when the caller passed isNotMainForm; a null option or a false
                        // flag gives the light set.
                        var tem = (Button)c;
                        tem.Font = SsSkin.getFont(SsSkin.FontType.Normal);
                        tem.FlatStyle = FlatStyle.Flat;
                        if (ssSkinOption != null && ssSkinOption.isNotMainForm)
                        {
                            tem.FlatAppearance.BorderColor = SsSkin.buttonBorderColor1;
                            tem.FlatAppearance.MouseDownBackColor = SsSkin.buttonMouseDownColor1;
                            tem.FlatAppearance.MouseOverBackColor = SsSkin.buttonMouseOverColor1;
                            tem.BackColor = SsSkin.buttonBackColor1;
                            tem.ForeColor = SsSkin.buttonFontColor1;
                        }
                        else
                        {
                            tem.FlatAppearance.BorderColor = SsSkin.buttonBorderColor;
                            tem.FlatAppearance.MouseDownBackColor = SsSkin.buttonMouseDownColor;
                            tem.FlatAppearance.MouseOverBackColor = SsSkin.buttonMouseOverColor;
                            tem.BackColor = SsSkin.buttonBackColor;
                            tem.ForeColor = SsSkin.buttonFontColor;
                        }

                    }
                    else if (c is System.Windows.Forms.StatusStrip)
                    {
                        ((StatusStrip)c).Font = SsSkin.getFont(SsSkin.FontType.Normal);
                        ((StatusStrip)c).BackColor = SsSkin.topMenuColor;
                        ((StatusStrip)c).ForeColor = SsSkin.topMenuFontColor;
                    }
                    else if (c is System.Windows.Forms.MenuStrip)
                    {
                        // MyRenderer paints separators and item text, and MyColors supplies the
                        // selection colors. The strip's own font and colors are set inside the
                        // item loop, so a strip with no items keeps its original font and colors.
                        MenuStrip menu = c as System.Windows.Forms.MenuStrip;

                        menu.Renderer = new MyRenderer();

                        for (int i = 0; i < menu.Items.Count; i++)
                        {
                            menu.Font = SsSkin.getFont(SsSkin.FontType.Normal9f);
                            menu.BackColor = SsSkin.topMenuColor;
                            menu.ForeColor = SsSkin.topMenuFontColor;

                            // Top-level menu items and two levels of their dropdowns are styled.
                            // Items nested deeper than that are not reached.
                            if (menu.Items[i] is System.Windows.Forms.ToolStripMenuItem)
                            {
                                ToolStripMenuItem item = (menu.Items[i] as System.Windows.Forms.ToolStripMenuItem);
                                item.BackColor = topMenuColor;
                                item.ForeColor = topMenuFontColor;

                                for (int j = 0; j < item.DropDownItems.Count; j++)
                                {
                                    if (item.DropDownItems[j] is System.Windows.Forms.ToolStripMenuItem)
                                    {
                                        item.DropDownItems[j].Font = SsSkin.getFont(SsSkin.FontType.Normal9f);
                                        item.DropDownItems[j].BackColor = SsSkin.listBoxBackColor;
                                        item.DropDownItems[j].ForeColor = SsSkin.topMenuFontColor;

                                        // At the third level every ToolStripItem of any type gets
                                        // the font and colors, with no type test.
                                        if (((item.DropDownItems[j]) as ToolStripMenuItem).DropDownItems.Count > 0)
                                        {
                                            foreach (ToolStripItem e in ((item.DropDownItems[j]) as ToolStripMenuItem).DropDownItems)
                                            {
                                                e.Font = SsSkin.getFont(SsSkin.FontType.Normal9f);
                                                e.BackColor = SsSkin.listBoxBackColor;
                                                e.ForeColor = SsSkin.topMenuFontColor;
                                            }
                                        }
                                    }
                                    else if(item.DropDownItems[j] is System.Windows.Forms.ToolStripSeparator)
                                    {
                                        // Separators in the first dropdown level take the top menu
                                        // colors, although MyRenderer fills horizontal separators
                                        // with listBoxBackColor when it paints them.
                                        ToolStripSeparator e = (ToolStripSeparator)(item.DropDownItems[j]);
                                        e.BackColor = SsSkin.topMenuColor;
                                        e.ForeColor = SsSkin.topMenuFontColor;
                                    }
                                }
                            }
                            else if (menu.Items[i] is System.Windows.Forms.ToolStripComboBox)
                            {
                                // Only colors are set for a top-level combo box; top-level items
                                // of any other type are left unchanged.
                                ToolStripComboBox item = (menu.Items[i] as System.Windows.Forms.ToolStripComboBox);
                                item.BackColor = topMenuColor;
                                item.ForeColor = topMenuFontColor;
                            }
                        }

                    }
                    else if (c is System.Windows.Forms.PropertyGrid)
                    {
                        ((Control)c).BackColor = SsSkin.panelBackColor;
                        ((Control)c).ForeColor = SsSkin.labelFontColor;
                    }
                    else if (c is System.Windows.Forms.TabPage)
                    {
                        ((Control)c).BackColor = panelBackColor;
                    }
                    else if (c is System.Windows.Forms.TabControl)
                    {
                        // TabControl raises DrawItem only when its DrawMode is OwnerDrawFixed.
                        // This branch does not set DrawMode, so TabControl_DrawItem paints the
                        // tabs only if the designer already set owner drawing.
                        var tem = (TabControl)c;
                        tem.Font = SsSkin.getFont(FontType.Normal);
                        tem.DrawItem += new DrawItemEventHandler(TabControl_DrawItem);

                        // Each page's children are styled first. The page then gets the Normal
                        // font and panel background.
                        foreach (TabPage tab in tem.TabPages)
                        {
                            setStyle(tab, ssSkinOption);
                            tab.Font = SsSkin.getFont(FontType.Normal);
                            tab.BackColor = SsSkin.panelBackColor;
                        }
                    }
                    else if (c is System.Windows.Forms.Panel)
                    {
                        ((Control)c).Paint += new PaintEventHandler(C_Paint);
                        ((Control)c).Resize += new EventHandler(C_Resize);

                        // The Paint and Resize handlers are attached to every Panel, including
                        // FlowLayoutPanel and TableLayoutPanel, which derive from Panel. TabPage
                        // also derives from Panel but is caught by the earlier TabPage test, so it
                        // never reaches this branch. pnl_Top and pnl_Menu get the top menu color
                        // and pass the caller's option on. pnl_IconList and the other names in the
                        // third test get the list background and are not recursed into, so their
                        // children keep their designer styling.
                        if (((Control)c).Name == "pnl_Top"
                                || ((Control)c).Name == "pnl_Menu")
                        {
                            ((Control)c).BackColor = SsSkin.topMenuColor;
                            SsSkin.setStyle((Control)c, ssSkinOption);
                        }
                        else if (((Control)c).Name == "pnl_Scenario"
                                    || ((Control)c).Name == "pnl_Step"
                                    || ((Control)c).Name == "pnl_ItemScreenshot")
                        {
                            ((Control)c).BackColor = SsSkin.leftPanelBackColor;
                            // The left panels pass on a new option object instead of the caller's,
                            // so descendants see the transparent-panel flag and lose any
                            // isNotMainForm from the caller.
                            SsSkin.setStyle((Control)c, new SsSkinOption()
                            {
                                panelBackcolorIsTransParent = true
                            });
                        }
                        else if (((Control)c).Name == "pnl_IconList"
                                    || ((Control)c).Name == "pnl_TypeKeys"
                                    || ((Control)c).Name == "pnl_EventEmail"
                                    || ((Control)c).Name == "pnl_EventClearCache"
                                    || ((Control)c).Name == "pnl_EventSetVariable")
                        {
                            ((Control)c).BackColor = SsSkin.listBoxBackColor;
                        }
                        else
                        {
                            // Plain panels are transparent when the flag is set, so a plain panel
                            // nested in pnl_Scenario shows that panel's leftPanelBackColor. Both
                            // paths recurse with the same option, so the flag carries through
                            // every level of nesting.
                            if (ssSkinOption != null && ssSkinOption.panelBackcolorIsTransParent)
                            {
                                ((System.Windows.Forms.Panel)c).BackColor = Color.Transparent;
                                setStyle(c, ssSkinOption);
                            }
                            else
                            {
                                ((System.Windows.Forms.Panel)c).BackColor = panelBackColor;
                                setStyle(c, ssSkinOption);
                            }
                        }
                    }
                    else if (c is System.Windows.Forms.GroupBox)
                    {
                        ((Control)c).ForeColor = SsSkin.labelFontColor;
                        ((Control)c).Font = SsSkin.getFont(SsSkin.FontType.Normal);
                        // Group boxes pass the caller's option on to their children.
                        SsSkin.setStyle((Control)c, ssSkinOption);
                    }
                    else if (c is System.Windows.Forms.Splitter)
                    {
                        ((Control)c).BackColor = SsSkin.panelBackColor;
                    }
                    else if (c is System.Windows.Forms.TreeView)
                    {
                        ((Control)c).BackColor = SsSkin.listBoxBackColor;
                        ((Control)c).Font = SsSkin.getFont(SsSkin.FontType.Normal11f);
                    }
                    else if (c is Telerik.WinControls.RadControl)
                    {
                        // Exceptions from setRadStyle are caught here and logged at Info level, so
                        // they never reach the Error log of the outer catch.
                        try
                        {
                            if (((Control)c).Name == "TypeKeyCodeForm")
                            {
                                Console.WriteLine("test");
                            }
                            SsSkin.setRadStyle((RadControl)c);
                        }
                        catch (Exception ex)
                        {
                            Logger.Info("Find Scenario Studio Font Error 111 : {0}", new object[] { ex.ToString() });

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catching per child keeps one failing control from stopping the styling of
                    // its siblings.
                    Logger.Error("Style error => {0}", ex.ToString());
                }
            }            
        }

        /// <summary>
        /// Selected tabs are filled with selectedListItemColor and their text is drawn in the
        /// page's ForeColor. Other tabs are filled with the page's BackColor and their text is
        /// drawn in disabledFontColor. The text goes through TextRenderer in the event's font.
        /// </summary>
        private static void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            var tabpage = ((TabControl)sender).TabPages[e.Index];
            if (e.State == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(new SolidBrush(selectedListItemColor), e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(tabpage.BackColor), e.Bounds);
            }
            Rectangle r = e.Bounds;
            // The text box moves right 1 and up 2 when selected, or right 1 and down 1 otherwise.
            // With bounds at (10, 4), a selected tab's text starts at (11, 2) and an unselected
            // one at (11, 5).
            int vOffset = (e.State == DrawItemState.Selected) ? -2 : 1;
            r.Offset(1, vOffset);

            if (e.State == DrawItemState.Selected) TextRenderer.DrawText(e.Graphics, tabpage.Text, e.Font, r, tabpage.ForeColor);
            else TextRenderer.DrawText(e.Graphics, tabpage.Text, e.Font, r, disabledFontColor);

        }

        /// <summary>
        /// Invalidates a FixedSingle panel on resize, so C_Paint redraws its custom border at the
        /// new size.
        /// </summary>
        static void C_Resize(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                Control c = sender as Control;
                if (c is System.Windows.Forms.Panel || c is Panel)
                {
                    if (((Panel)c).BorderStyle == BorderStyle.FixedSingle)
                        c.Invalidate();
                }
            }
        }
        /// <summary>
        /// Draws a one-pixel border over FixedSingle panels. It uses the window DC, which covers
        /// the whole window, non-client border included, so the rectangle lands on the outermost
        /// pixels. For a 200x100 panel it runs from (0, 0) to (199, 99). The six named main panels
        /// use mainPanelBorderColor and all others use borderColor.
        /// </summary>
        static void C_Paint(object sender, PaintEventArgs e)
        {
            if (sender is Control)
            {
                Control c = sender as Control;
                if (c is System.Windows.Forms.Panel || c is System.Windows.Forms.Panel)
                {
                    if (((Panel)c).BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
                    {

                        // GetWindowDC is called through the WinApis wrapper and returns the device
                        // context as a native-sized integer.
                        nint hdc = WinApis.GetWindowDC(c.Handle);
                        using (Graphics g = Graphics.FromHdc(hdc))
                        {
                            Pen pen = null;
                            if (((Control)c).Name == "pnl_Scenario"
                                || ((Control)c).Name == "pnl_Step"
                                || ((Control)c).Name == "pnl_Items" || ((Control)c).Name == "pnl_ItemList"
                                || ((Control)c).Name == "pnl_ScreenshotAndToolBar" || ((Control)c).Name == "pnl_ItemDetail")
                            {
                                pen = new Pen(SsSkin.mainPanelBorderColor);

                                g.DrawRectangle(pen, 0, 0, c.Width - 1, c.Height - 1);
                            }
                            else
                            {
                                pen = new Pen(SsSkin.borderColor);
                                g.DrawRectangle(pen, 0, 0, c.Width - 1, c.Height - 1);
                            }
                                
                            // The pen is disposed inside the using block, before the Graphics
                            // object built on the DC.
                            pen.Dispose();
                        }
                        // Runs after the using block has disposed the Graphics, so the DC is
                        // released only when nothing still draws on it.
                        WinApis.ReleaseDC(c.Handle, hdc);
                    }
                }
            }
        }
        /// <summary>
        /// Styles a single Telerik control by type. Text boxes, labels and check boxes get the
        /// Small font; buttons, date pickers, dropdowns and status strips get colors from the same
        /// fields as their WinForms counterparts. RadPanel and RadGroupBox recurse into setStyle
        /// with no option, so buttons inside them use the light set and plain panels get
        /// panelBackColor. RadCheckedDropDownList is tested before RadDropDownList, so if it is
        /// also a RadDropDownList, the earlier branch is the one taken.
        /// </summary>
        private static void setRadStyle(RadControl c)
        {
            if (((Control)c).Name == "grdKeyList")
            {
                Console.WriteLine("test");
            }
            if (c is Telerik.WinControls.UI.RadTextBox)
            {
                var tem = ((RadTextBox)c as Telerik.WinControls.UI.RadTextBox);
                // When getFont returns null for Small, defaultFontSmall is rebuilt at 10 points
                // from the default family and the font is requested again. defaultFontSmall is the
                // field getFont returns for Small under cultures other than ko-KR, en-US and
                // ja-JP.
                if (SsSkin.getFont(FontType.Small) == null)
                {
                    Logger.Info("find Editor Error position 1111   Font is null : {0}", new object[] { defaultFontSmall == null });
                    defaultFontSmall = new Font(Control.DefaultFont.FontFamily, 10f);
                    tem.Font = SsSkin.getFont(FontType.Small);
                }
                else
                {
                    tem.Font = SsSkin.getFont(FontType.Small);
                }
                tem.BackColor = SsSkin.textBoxBackColor;
                tem.ForeColor = SsSkin.textBoxFontColor;
                tem.EnabledChanged += textBox_EnabledChanged;

            }
            else if (c is Telerik.WinControls.UI.RadLabel)
            {
                ((Control)c).ForeColor = SsSkin.labelFontColor;
                ((Control)c).Font = SsSkin.getFont(FontType.Small);
            }
            else if (c is Telerik.WinControls.UI.RadCheckBox)
            {
                ((Control)c).ForeColor = SsSkin.labelFontColor;
                ((Control)c).Font = SsSkin.getFont(FontType.Small);
            }
            else if (c is Telerik.WinControls.UI.RadPanel)
            {
                // These RadPanels get the list background and their children are not styled. Any
                // other RadPanel gets the panel color and its children are styled.
                if (((Control)c).Name == "pnl_IconList"
                        || ((Control)c).Name == "pnl_TypeKeys"
                        || ((Control)c).Name == "pnl_SendEmail")
                {
                    ((Control)c).BackColor = SsSkin.listBoxBackColor;
                }
                else
                {
                    ((Control)c).BackColor = SsSkin.panelBackColor;
                    SsSkin.setStyle((Control)c);
                }
            }
            else if (c is Telerik.WinControls.UI.RadGroupBox)
            {
                ((Control)c).Font = SsSkin.getFont(FontType.Normal);
                ((Control)c).Font = new Font(((Control)c).Font.FontFamily, 9); // set to 9 point font size ...
                // The Normal font is applied and then replaced by a new 9pt font of the same
                // family in regular style, so only the family of the Normal font remains.
                SsSkin.setStyle((Control)c);
            }

            else if (c is Telerik.WinControls.UI.RadButton)
            {
                ((Control)(c as Telerik.WinControls.UI.RadButton)).Font = SsSkin.getFont(FontType.Normal);
                ((Control)(c as Telerik.WinControls.UI.RadButton)).BackColor = SsSkin.buttonBackColor;
                ((Control)(c as Telerik.WinControls.UI.RadButton)).ForeColor = SsSkin.buttonFontColor;
            }
            else if (c is Telerik.WinControls.UI.RadDateTimePicker)
            {
                ((Control)(c as Telerik.WinControls.UI.RadDateTimePicker)).BackColor = SsSkin.textBoxBackColor;
                ((Control)(c as Telerik.WinControls.UI.RadDateTimePicker)).ForeColor = SsSkin.textBoxFontColor;
                ((Control)(c as Telerik.WinControls.UI.RadDateTimePicker)).EnabledChanged += dateTImePicker_EnabledChanged;
            }
            else if (c is Telerik.WinControls.UI.RadCheckedDropDownList)
            {
                ((Control)(c as Telerik.WinControls.UI.RadCheckedDropDownList)).BackColor = SsSkin.textBoxBackColor;
                ((Control)(c as Telerik.WinControls.UI.RadCheckedDropDownList)).ForeColor = SsSkin.textBoxFontColor;
                ((Control)(c as Telerik.WinControls.UI.RadCheckedDropDownList)).EnabledChanged += checkedDropDownList_EnabledChanged;
            }
            else if (c is Telerik.WinControls.UI.RadDropDownList)
            {
                ((Control)(c as Telerik.WinControls.UI.RadDropDownList)).BackColor = SsSkin.textBoxBackColor;
                ((Control)(c as Telerik.WinControls.UI.RadDropDownList)).ForeColor = SsSkin.textBoxFontColor;
                ((Control)(c as Telerik.WinControls.UI.RadDropDownList)).EnabledChanged += checkedDropDownList_EnabledChanged;
            }
            else if (c is Telerik.WinControls.UI.RadStatusStrip)
            {
                ((Control)(c as Telerik.WinControls.UI.RadStatusStrip)).Font = SsSkin.getFont(FontType.Normal);
                ((Control)(c as Telerik.WinControls.UI.RadStatusStrip)).BackColor = SsSkin.topMenuColor;
                ((Control)(c as Telerik.WinControls.UI.RadStatusStrip)).ForeColor = SsSkin.topMenuFontColor;
            }
        }
        
        /// <summary>
        /// Chooses the font set by the name of the current thread's UI culture: ko-KR and en-US
        /// give Noto Sans, ja-JP gives YU Gothic, and anything else, such as en-GB or the neutral
        /// "ja", gives the default family. The result depends on the thread that calls it. The
        /// returned Font is the shared static instance, owned by this class rather than by the
        /// caller.
        /// </summary>
        public static Font getFont(FontType fontType)
        {
            switch (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString())
            {
                // Korean and English share the Noto Sans set.
                case "ko-KR":
                case "en-US":
                    switch (fontType)
                    {
                        case SsSkin.FontType.Normal9f:
                            return notoSans9f;
                        case SsSkin.FontType.Normal:
                            return notoSans;
                        case SsSkin.FontType.Bold:
                            return notoSansBold;
                        case SsSkin.FontType.Bold12f:
                            return notoSans12fBold;
                        case SsSkin.FontType.Small:
                            return notoSansSmall;
                        case SsSkin.FontType.Normal12f:
                            return notoSans12f;
                        case SsSkin.FontType.Normal11f:
                            return notoSans11f;
                        default:
                            return notoSans;
                    }
                // If YU Gothic was not installed, every case here returns Control.DefaultFont.
                case "ja-JP":
                    switch (fontType)
                    {
                        case SsSkin.FontType.Normal9f:
                            return YUGothicFont9f;
                        case SsSkin.FontType.Normal:
                            return YUGothicFont;
                        case SsSkin.FontType.Bold:
                            return YUGothicFontBold;
                        case SsSkin.FontType.Bold12f:
                            return YUGothicFont12fBold;
                        case SsSkin.FontType.Small:
                            return YUGothicFontSmall;
                        case SsSkin.FontType.Normal12f:
                            return YUGothicFont12f;
                        case SsSkin.FontType.Normal11f:
                            return YUGothicFont11f;
                        default:
                            return YUGothicFont;
                    }
                default:
                    switch (fontType)
                    {
                        case SsSkin.FontType.Normal9f:
                            return defaultFont9f;
                        case SsSkin.FontType.Normal:
                            return defaultFont;
                        case SsSkin.FontType.Bold:
                            return defaultFontBold;
                        case SsSkin.FontType.Bold12f:
                            return defaultFont12fBold;
                        case SsSkin.FontType.Small:
                            return defaultFontSmall;
                        case SsSkin.FontType.Normal12f:
                            return defaultFont12f;
                        case SsSkin.FontType.Normal11f:
                            return defaultFont11f;
                        default:
                            return defaultFont;
                    }
            }

        }

        /// <summary>
        /// Paints items for every ListBox that setStyle switched to OwnerDrawVariable. Index -1,
        /// which occurs when there is no item to draw, returns with nothing painted. Text is drawn
        /// in the notoSans field directly, not through getFont, so list items use that field under
        /// every culture. Text is moved down by half the spare height: a 24px row with an 18px font
        /// gives x = 3, and the text rectangle starts 3px lower and is 21px tall.
        /// </summary>
        public static void listBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;


            Brush backColorBrush = new SolidBrush(listBoxBackColor);
            Brush backColorBrush2 = new SolidBrush(listBoxBackColor2);
            Brush selectedBrush = new SolidBrush(selectedListItemColor);
            Brush lastSelectedBrush = new SolidBrush(Color.LightGray);
            Brush fontBrush = new SolidBrush(ListitemFontColor);
            Brush selectedFontBrush = new SolidBrush(ListitemFontColor);
            Brush subItemColor = new SolidBrush(panelBackColor);
            int subItemWidth = 0;
            int x = (e.Bounds.Height - notoSans.Height) / 2;
            Rectangle itemRect = new Rectangle(e.Bounds.X, e.Bounds.Y + x, e.Bounds.Width, e.Bounds.Height - x);
            string itemValue = (sender as ListBox).GetItemText((sender as ListBox).Items[e.Index]); //store the item text, so that you don't have to do this everywhere

            string stepNoStr = string.Empty;
            string eventValue = string.Empty;

            var control = (Control)sender;

            // Items in listbox_Step are read as "[n]text". For "[12]Click" the step number is "12"
            // and the event text is "Click". The first character is dropped without being checked,
            // and text without this shape can make Substring throw, for example "Click", where the
            // second Substring starts at 6 in a 5-character string.
            if (control.Name == "listbox_Step")
            {
                stepNoStr = itemValue.Split(']')[0].Substring("[".Length);
                eventValue = itemValue.Substring("[".Length + stepNoStr.Length + "]".Length);

                // Width in pixels of the column that holds the step number.
                subItemWidth = 35;
            }


            // In listbox_Function and listbox_Step, a selected row uses selectedListItemColor only
            // when the control's isLastSelect property is true; otherwise it is filled LightGray.
            // Other list boxes always use selectedListItemColor.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                if (control.Name == "listbox_Function" || control.Name == "listbox_Step")
                {
                    bool isLastSelect = false;
                    // getProperty returns null when the control has no public property with this
                    // name. The bool test then fails and the row gets the LightGray fill.
                    var test = getProperty(control, "isLastSelect");


                    if (test is bool)
                    {
                        isLastSelect = (bool)test;
                    }

                    if (isLastSelect)
                        e.Graphics.FillRectangle(selectedBrush, e.Bounds);
                    else
                        e.Graphics.FillRectangle(lastSelectedBrush, e.Bounds);
                }
                else
                    e.Graphics.FillRectangle(selectedBrush, e.Bounds);

                // The step number is centered in a panel-colored 35px column, and the event text
                // starts 35px further right.
                if (subItemWidth > 0)
                {
                    Rectangle subeRect = new Rectangle(e.Bounds.X, e.Bounds.Y, subItemWidth, e.Bounds.Height);
                    e.Graphics.FillRectangle(subItemColor, subeRect);


                    StringFormat subFormat = new StringFormat();
                    subFormat.Alignment = StringAlignment.Center;
                    subFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(stepNoStr, SsSkin.notoSans, selectedFontBrush, subeRect, subFormat);



                    itemRect = new Rectangle(itemRect.X + subItemWidth, itemRect.Y , itemRect.Width, itemRect.Height);
                    e.Graphics.DrawString(eventValue, SsSkin.notoSans, selectedFontBrush, itemRect, StringFormat.GenericDefault);
                }
                else
                    e.Graphics.DrawString(itemValue, SsSkin.notoSans, selectedFontBrush, itemRect, StringFormat.GenericDefault);
            }
            else if ((e.State & DrawItemState.HotLight) == DrawItemState.HotLight)
            {
                // Rows in the HotLight state are filled red.
                e.Graphics.FillRectangle(new SolidBrush(Color.Red), e.Bounds);
                e.Graphics.DrawString(itemValue, SsSkin.notoSans, selectedFontBrush, itemRect, StringFormat.GenericDefault);
            }
            else
            {
                // Unselected rows alternate by index: index 0, 2, 4 and so on get
                // listBoxBackColor2, and odd indices get listBoxBackColor.
                if (e.Index % 2 == 0)
                    e.Graphics.FillRectangle(backColorBrush2, e.Bounds);
                else
                    e.Graphics.FillRectangle(backColorBrush, e.Bounds);

                if (subItemWidth > 0)
                {
                    Rectangle subeRect = new Rectangle(e.Bounds.X, e.Bounds.Y, subItemWidth, e.Bounds.Height);
                    e.Graphics.FillRectangle(subItemColor, subeRect);


                    StringFormat subFormat = new StringFormat();
                    subFormat.Alignment = StringAlignment.Center;
                    subFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(stepNoStr, SsSkin.notoSans, fontBrush, subeRect, subFormat);


                    itemRect = new Rectangle(itemRect.X + subItemWidth, itemRect.Y, itemRect.Width, itemRect.Height);
                    e.Graphics.DrawString(eventValue, SsSkin.notoSans, fontBrush, itemRect, StringFormat.GenericDefault);
                }
                else
                    e.Graphics.DrawString(itemValue, SsSkin.notoSans, fontBrush, itemRect, StringFormat.GenericDefault);                
            }
        }

        /// <summary>
        /// Searches the public properties of the object's runtime type by exact name and returns
        /// the first match's value. It returns null both when no property matches and when the
        /// property's value is null. Walking the list instead of calling GetProperty(name) means a
        /// name declared twice through hiding yields the first one listed, where GetProperty(name)
        /// would throw AmbiguousMatchException.
        /// </summary>
        private static object getProperty(object obj, string propertyName)
        {
            foreach (PropertyInfo item in new List<PropertyInfo>(obj.GetType().GetProperties()))
            {
                if (item.Name == propertyName)
                {
                    return item.GetValue(obj, null);
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the value on every public property with this name; the loop does not stop at the
        /// first match.
        /// </summary>
        private static void setProperty(object obj, string propertyName, object value)
        {
            foreach (PropertyInfo item in new List<PropertyInfo>(obj.GetType().GetProperties()))
            {
                if (item.Name == propertyName)
                {
                    item.SetValue(obj, value);
                }
            }
        }

        /// <summary>
        /// Paints items for owner-drawn SSComboBoxes. Index -1, as when no item is shown in the
        /// edit area, returns with nothing painted. The text comes from GetItemText, which respects
        /// DisplayMember, and is drawn in the Normal font from getFont, though setStyle gives the
        /// combo itself Normal9f. The text is centered vertically and trimmed with an ellipsis.
        /// </summary>
        public static void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;


            Brush backBrush = new SolidBrush(listBoxBackColor);
            Brush selectedBrush = new SolidBrush(selectedListItemColor);
            Brush fontBrush = new SolidBrush(ListitemFontColor);
            Brush selectedFontBrush = new SolidBrush(ListitemFontColor);
            Brush disableFontBrush = new SolidBrush(disabledFontColor);

            string itemValue = (sender as ComboBox).GetItemText((sender as ComboBox).Items[e.Index]); //store the item text, so that you don't have to do this everywhere

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;

            // Selected is tested first, so a selected item in a disabled combo is drawn with the
            // selected colors.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(selectedBrush, e.Bounds);
                e.Graphics.DrawString(itemValue, SsSkin.getFont(FontType.Normal), selectedFontBrush, e.Bounds, format);
            }
            else if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);
                e.Graphics.DrawString(itemValue, SsSkin.getFont(FontType.Normal), disableFontBrush, e.Bounds, format);

            }
            else
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);
                e.Graphics.DrawString(itemValue, SsSkin.getFont(FontType.Normal), fontBrush, e.Bounds, format);
            }

            format.Dispose();
        }

        /// <summary>
        /// Gives enabled text boxes textBoxBackColor and disabled ones panelBackColor.
        /// </summary>
        public static void textBox_EnabledChanged(object sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.TextBox)
            {
                (sender as System.Windows.Forms.TextBox).BackColor = (sender as System.Windows.Forms.TextBox).Enabled ?
                  SsSkin.textBoxBackColor : SsSkin.panelBackColor;
            }

        }

        /// <summary>
        /// Same rule as textBox_EnabledChanged, applied to RadDateTimePicker senders.
        /// </summary>
        public static void dateTImePicker_EnabledChanged(object sender, EventArgs e)
        {
            if (sender is Telerik.WinControls.UI.RadDateTimePicker)
            {
                ((Control)(sender as Telerik.WinControls.UI.RadDateTimePicker)).BackColor = (((Control)(sender as Telerik.WinControls.UI.RadDateTimePicker)).Enabled ?
                  SsSkin.textBoxBackColor : SsSkin.panelBackColor);
            }
        }
        /// <summary>
        /// setRadStyle attaches this to both RadCheckedDropDownList and RadDropDownList. It
        /// recolors only when the sender is a RadCheckedDropDownList.
        /// </summary>
        public static void checkedDropDownList_EnabledChanged(object sender, EventArgs e)
        {
            if (sender is Telerik.WinControls.UI.RadCheckedDropDownList)
            {
                ((Control)(sender as Telerik.WinControls.UI.RadCheckedDropDownList)).BackColor = (((Control)(sender as Telerik.WinControls.UI.RadCheckedDropDownList)).Enabled ?
                  SsSkin.textBoxBackColor : SsSkin.panelBackColor);
            }
        }
        /// <summary>
        /// Paints each list view cell. Selected rows are filled with selectedListItemColor and
        /// other rows with listBoxBackColor. In column 0 an item with ImageIndex &gt;= 0 has its
        /// image drawn at native size at x = 0, one pixel below the row top, and its text moved
        /// right by the row height plus 2. A 20px row starting at X 0 puts the text at 22.
        /// Exceptions, such as a null ImageList, are written to the console, leaving that cell
        /// partly drawn.
        /// </summary>
        public static void lv_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.ItemIndex == -1 || sender == null)
                return;

            Brush backBrush = new SolidBrush(listBoxBackColor);
            Brush selectedBrush = new SolidBrush(selectedListItemColor);
            Brush fontBrush = new SolidBrush(ListitemFontColor);
            Brush selectedFontBrush = new SolidBrush(ListitemFontColor);

            try
            {
                Rectangle bound = e.Bounds;
                if (((int)e.ItemState & (int)ListViewItemStates.Selected) > 0)
                {
                    e.Graphics.FillRectangle(selectedBrush, e.Bounds);
                    if (e.ColumnIndex == 0 && e.Item.ImageIndex >= 0)
                    {
                        Image img = e.Item.ImageList.Images[e.Item.ImageIndex];
                        e.Graphics.DrawImage(img, new Rectangle(0, e.Bounds.Y + 1, img.Width, img.Height));
                        bound.X = bound.X + e.Bounds.Height + 2;
                    }
                    e.Graphics.DrawString(e.ColumnIndex == 0 ? e.Item.Text : e.SubItem.Text, SsSkin.notoSans, selectedFontBrush, bound);     //draw text on top of the background img
                }
                else
                {
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                    if (e.ColumnIndex == 0 && e.Item.ImageIndex >= 0)
                    {
                        Image img = e.Item.ImageList.Images[e.Item.ImageIndex];
                        e.Graphics.DrawImage(img, new Rectangle(0, e.Bounds.Y + 1, img.Width, img.Height));
                        bound.X = bound.X + e.Bounds.Height + 2;
                    }
                    e.Graphics.DrawString(e.ColumnIndex == 0 ? e.Item.Text : e.SubItem.Text, SsSkin.notoSans, fontBrush, bound, StringFormat.GenericDefault);     //draw text on top of the background img
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Style / listView DrawSubItem error => {0}", ex.ToString());
            }
        }
        /// <summary>
        /// Fills each column header with topMenuColor and draws its text in the notoSans12fBold
        /// field, not through getFont. The one brush variable is reassigned and disposed after each
        /// use.
        /// </summary>
        public static void lv_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            try
            {
                SolidBrush brush = null;
                e.Graphics.FillRectangle(brush = new SolidBrush(SsSkin.topMenuColor), e.Bounds);
                brush.Dispose();
                e.Graphics.DrawString(e.Header.Text, SsSkin.notoSans12fBold, brush = new SolidBrush(SsSkin.topMenuFontColor), e.Bounds, StringFormat.GenericDefault);
                brush.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Style / listView DrawHeader error => {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Professional menu renderer whose colors come from MyColors. It overrides separator
        /// painting and the text of items that contain the stop-recording shortcut.
        /// </summary>
        class MyRenderer : ToolStripProfessionalRenderer
        {
            public MyRenderer() : base(new MyColors())
            {

            }

            /// <summary>
            /// Items that are not ToolStripSeparator go to the base renderer. A separator's whole
            /// area is filled with listBoxBackColor and a line in topMenuFontColor is drawn inset
            /// 4px at each end. A horizontal 100x6 separator gets a line from (4, 3) to (96, 3); a
            /// vertical one gets a line at width / 2 from y = 4 to height - 4.
            /// </summary>
            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                if (!(e.Item is ToolStripSeparator))
                {
                    base.OnRenderSeparator(e);
                    return;
                }

                if (!e.Vertical)
                {
                    ToolStripSeparator ss = (ToolStripSeparator)e.Item;
                    int width = (int)ss.Width;
                    int height = (int)ss.Height;

                    Color c = SsSkin.topMenuFontColor;
                    using (var brush = new SolidBrush(SsSkin.listBoxBackColor))
                    {
                        e.Graphics.FillRectangle(brush, 0, 0, width, height);
                    }

                    using (var p = new Pen(c))
                    {
                        e.Graphics.DrawLine(p, 4, height / 2, width - 4, height / 2);
                    }
                }
                else
                {
                    ToolStripSeparator ss = (ToolStripSeparator)e.Item;
                    int width = (int)ss.Width;
                    int height = (int)ss.Height;

                    Color c = SsSkin.topMenuFontColor;
                    using (var brush = new SolidBrush(SsSkin.listBoxBackColor))
                    {
                        e.Graphics.FillRectangle(brush, 0, 0, width, height);
                    }

                    using (var p = new Pen(c))
                    {
                        e.Graphics.DrawLine(p, width / 2, 4, width / 2, height - 4);
                    }
                }
            }

            /// <summary>
            /// For items whose Text contains Resource.TextLib.StopRecShortCut, the text is split by
            /// length from the end: the shortcut plus one character before it are cut off. A
            /// 20-character text with a 6-character shortcut gives a 13-character first part in
            /// normal color and 7 characters drawn in bold red. The text must be at least one
            /// character longer than the shortcut, or Substring throws.
            /// </summary>
            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                if (e.Item.Text.Contains(Resource.TextLib.StopRecShortCut))
                {
                    SolidBrush brush = null;
                    string text1 = e.Item.Text.Substring(0, e.Item.Text.Length - Resource.TextLib.StopRecShortCut.Length - 1);
                    e.Graphics.DrawString(text1, SsSkin.getFont(FontType.Normal9f), brush = new SolidBrush(SsSkin.topMenuFontColor), e.TextRectangle.Location);
                    brush.Dispose();

                    // The width comes from TextRenderer (GDI) while the text is drawn with
                    // Graphics.DrawString (GDI+), so the red part starts at the GDI-measured
                    // width.
                    int textWidth = TextRenderer.MeasureText(text1, SsSkin.getFont(FontType.Normal9f)).Width; // get text1 width
                    int text1Length = text1.Length;

                    var font = new Font(SsSkin.getFont(FontType.Normal9f), FontStyle.Bold);
                    e.Graphics.DrawString(e.Item.Text.Substring(text1Length), font, brush = new SolidBrush(Color.Red), new Point(e.TextRectangle.Location.X + textWidth, e.TextRectangle.Location.Y));
                    brush.Dispose();
                }
                else
                    base.OnRenderItemText(e);
            }
        }

        /// <summary>
        /// Color table for MyRenderer. Dropdown item selection uses selectedListItemColor,
        /// top-level selected and pressed gradients are flat listBoxBackColor because begin and end
        /// are equal, and item borders use selectedListItemColor. Each getter reads the static
        /// field on every call, so a color change shows on the next repaint.
        /// </summary>
        class MyColors : ProfessionalColorTable
        {
            public override System.Drawing.Color MenuItemSelected
            {
                get { return SsSkin.selectedListItemColor; }
            }

            public override Color MenuItemSelectedGradientBegin
            {
                get { return SsSkin.listBoxBackColor; }
            }
            public override Color MenuItemSelectedGradientEnd
            {
                get
                {
                    return SsSkin.listBoxBackColor;
                }
            }
            public override Color MenuItemPressedGradientBegin
            {
                get
                {
                    return SsSkin.listBoxBackColor;
                }
            }
            public override Color MenuItemPressedGradientEnd
            {
                get
                {
                    return SsSkin.listBoxBackColor;
                }
            }
            public override Color MenuItemBorder
            {
                get
                {
                    return SsSkin.selectedListItemColor;
                }
            }

            
        }
    }
}
