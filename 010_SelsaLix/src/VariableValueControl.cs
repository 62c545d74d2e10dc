/*
 * Edits a site's scenario variables and each variable's per-device values through the
 * PCScenarioEditorService client, and holds every change in memory until Save or close. The
 * constructor fetches the device list, the site's values and its variables in that order, because
 * each loaded value row is given the device list. Picking a variable filters the full value array
 * into the grid. Picking a device that has no row there appends a new value row to both the grid
 * and that array. Edits are held in two pending lists, which saveVariableValue sends to the server
 * and then empties; new variables keep negative codes until the server assigns real ones, which
 * are then copied onto their pending values.
 */
using ImageProcess;
using net.beltero.bsl.utils;
using net.beltero.pc.scenarioeditorUtils;
using net.beltero.pc.scenarioeditorUtils.SscpUtils;
using RemoteObject;
using ScenarioInfoClientService.PCScenarioService;
using SiteScenarioVariable = AppScenarioInfoClientService.ScenarioEditorService.SiteScenarioVariable;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelsaLix
{
    public class VariableValueControl : Form
    {
        /// <summary>
        /// Next temporary code for a variable added on this form; it is post-decremented, so the
        /// first add passes -1, the next -2, and so on.
        /// </summary>
        private int tempIndex = -1;
        private int siteCode;
        private string companyCode;
        /// <summary>
        /// Feeds the grid with the value rows of the selected variable only; the same source object
        /// is refilled on every switch.
        /// </summary>
        private BindingSource bs_VariableValue = new BindingSource();
        /// <summary>
        /// Each use calls PCScenarioEditorServiceClient.getClient rather than keeping a client in a
        /// field.
        /// </summary>
        private PCScenarioEditorService client
        {
            get { return PCScenarioEditorServiceClient.getClient(); }
        }
        /// <summary>
        /// Device list handed to every value row through setEquipList, including rows created on
        /// this form; stays null if the fetch failed or returned null.
        /// </summary>
        private equip_info[] equipInfos = null;
        /// <summary>
        /// Full value array for the site, across variables; the grid shows a filtered subset, and
        /// rows added on this form are appended here so later filtering and saving find them.
        /// </summary>
        private SiteScenarioVariableValue[] variableValues = null;
        private List<SiteScenarioVariable> variableList = new List<SiteScenarioVariable>();
        private List<SiteScenarioVariableValue> variableValueLIst = new List<SiteScenarioVariableValue>();
        private List<equip_info> equipInfoList = new List<equip_info>();
        /// <summary>
        /// Variables changed since the last save; saving and the close prompt both depend on
        /// whether it is empty.
        /// </summary>
        private List<SiteScenarioVariable> modifyVariableList = new List<SiteScenarioVariable>();
        /// <summary>
        /// Value rows waiting to be sent; a row whose value is empty becomes a delete call on save.
        /// </summary>
        private List<SiteScenarioVariableValue> modifyVariableValueList = new List<SiteScenarioVariableValue>();
        /// <summary>
        /// Set by Save, so a later close with nothing pending returns DialogResult.OK.
        /// </summary>
        private bool isSaved = false;
        /// <summary>
        /// Input to the key used to encrypt default values and values of encrypted variables.
        /// </summary>
        string hashKey = string.Empty;
        private IContainer components = null;

        /// <summary>
        /// The binding source is typed and bound before setDataFromServer, so the grid already has
        /// its generated columns when DataViewVisibleSet looks them up by name, and both
        /// binding-source handlers are attached before any row loads.
        /// </summary>
        public VariableValueControl(int siteCode, string companyCode, string hashKey)
        {
            InitializeComponent();
            SsSkin.setStyle(this, null);
            SetLocaleText();

            this.siteCode = siteCode;
            this.companyCode = companyCode;
            this.hashKey = hashKey;

            dtv_VariableValue.DefaultCellStyle = SkinInfo.datagridCellStyle;
            dtv_VariableValue.ColumnHeadersDefaultCellStyle = SkinInfo.datagridHeaderStyle;

            // Binding to the type gives the grid the value class's properties as columns while the
            // list is still empty; rows arrive later through SetDataSource.
            bs_VariableValue.DataSource = typeof(SiteScenarioVariableValue);
            bs_VariableValue.ListChanged += bs_VariableValue_ListChanged;
            bs_VariableValue.CurrentChanged += bs_VariableValue_CurrentChanged;

            dtv_VariableValue.DataSource = bs_VariableValue;

            setDataFromServer();
            DataViewVisibleSet();
        }
        private void SetLocaleText()
        {
            lbl_VarName.Text = Resource.TextLib.Name;
            lbl_VarDescription.Text = Resource.TextLib.Description;
            lbl_VarDefaultValue.Text = Resource.TextLib.DefaultValue;
            lbl_Equip.Text = Resource.TextLib.Equip;
            btn_Save.Text = Resource.TextLib.Save;
            lbl_VarCombo.Text = Resource.TextLib.Variables;
        }
        /// <summary>
        /// Devices must come first, since getVariableValue hands equipInfos to each loaded value.
        /// setVariableValueDataGrid fills the grid only if a variable is already selected in the
        /// combo.
        /// </summary>
        private void setDataFromServer()
        {
            getEquipInfo();
            getVariableValue();
            getVariable();
            setVariableValueDataGrid();
        }
        private void getEquipInfo()
        {
            try
            {
                // The combo is cleared before the fetch, so if the fetch throws it is left empty
                // without the placeholder.
                cbo_Equip.Items.Clear();

                equipInfos = client.getCompanyDeviceList(companyCode);

                //adding a init item
                equip_info temp = new equip_info();
                // This placeholder sits at index 0, the index setVariableValueDataGrid selects to
                // reset the device choice.
                temp.equip_codeDS = "0";
                temp.equip_name = Resource.TextLib.ChooseOne;
                cbo_Equip.Items.Add(temp);

                if (equipInfos != null)
                {
                    cbo_Equip.Items.AddRange(equipInfos);
                }
                cbo_Equip.DisplayMember = "equip_name";

                // Selecting it raises cbo_Equip_SelectedIndexChanged; during construction the
                // variable combo is still empty, so that handler adds nothing.
                cbo_Equip.SelectedItem = temp;
            }
            catch (Exception e)
            {
                Logger.Error("getEquipInfo error ==> {0}", e.ToString());
            }
        }
        private void getVariableValue() {
            try
            {
                // The result may hold rows for many variables; the grid later shows one variable's
                // rows at a time.
                variableValues = client.getSiteScenarioVariableValues(new string[] { companyCode }, siteCode, true);

                if (variableValues != null)
                {
                    foreach (SiteScenarioVariableValue temp in variableValues)
                    {
                        // Each row gets the device list as fetched just before, which is null if
                        // that fetch failed.
                        temp.setEquipList(equipInfos);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("getVariableValue error ==> {0}", e.ToString());
            }
        }
        private void getVariable()
        {
            try
            {
                // The combo is cleared only after this call returns, so a throwing call leaves the
                // earlier entries in place.
                SiteScenarioVariable[] vars = client.getSiteScenarioVariables(siteCode, true);

                cbo_VarCombo.Items.Clear();
                if (vars != null)
                {
                    variableList = vars.ToList();
                    if (vars != null) {
                        cbo_VarCombo.Items.AddRange(vars);
                    }
                    
                    cbo_VarCombo.DisplayMember = "variableNameDS";
                }
            }
            catch (Exception e)
            {
                Logger.Error("getVariable error ==> {0}", e.ToString());
            }
        }
        /// <summary>
        /// Loads the grid with the selected variable's rows and resets the device combo to its
        /// placeholder. With no variable selected or no values loaded, nothing changes and the grid
        /// keeps what it showed.
        /// </summary>
        private void setVariableValueDataGrid()
        {
            SiteScenarioVariable variable = cbo_VarCombo.SelectedItem as SiteScenarioVariable;

            if (variable == null || variableValues == null) {
            }
            else
            {
                //call function for changing cbo_Equip index to 0;
                cbo_Equip.SelectedIndex = 0;

                int variableCode = variable.variableCode.Value;
                SiteScenarioVariableValue[] temp = getFilteringVariableValues(variableCode);

                // Refilling the same BindingSource keeps the grid's generated columns and the
                // visibility settings made in DataViewVisibleSet.
                SetDataSource(temp, bs_VariableValue);
                dtv_VariableValue.Invalidate();
                dtv_VariableValue.Update();
            }
        }
        /// <summary>
        /// Filters the full in-memory array, which also holds rows added on this form. It gives null
        /// when no values were loaded.
        /// </summary>
        private SiteScenarioVariableValue[] getFilteringVariableValues(int variableCode) {
            // Example: with rows for codes 3, 3 and 5, code 3 yields the two matching rows and
            // code 7 an empty array.
            SiteScenarioVariableValue[] result = variableValues?.Where(temp => temp.variableCode == variableCode).ToArray();
            return result;
        }

        /// <summary>
        /// Queues an edited row. Only ItemChanged counts: the clears and adds done by SetDataSource
        /// are not edits, and new rows are queued by cbo_Equip_SelectedIndexChanged itself. The row
        /// taken is bs_VariableValue.Current, and Contains keeps each row in the list once.
        /// </summary>
        private void bs_VariableValue_ListChanged(object sender, ListChangedEventArgs e)
        {
            Console.WriteLine("bs_VariableValue_ListChanged {0}", e.ListChangedType.ToString());

            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                SiteScenarioVariableValue value = bs_VariableValue.Current as SiteScenarioVariableValue;

                if (!modifyVariableValueList.Contains(value))
                {
                    modifyVariableValueList.Add(value);
                }
            }
        }
        /// <summary>
        /// Moves the device combo to the device of the newly current row, so the combo names the
        /// device being edited when that device is in its list.
        /// </summary>
        private void bs_VariableValue_CurrentChanged(object sender, EventArgs e)
        {
            Console.WriteLine("bs_VariableValue_CurrentChanged");

            //current value
            SiteScenarioVariableValue value = bs_VariableValue.Current as SiteScenarioVariableValue;
            // An emptied list has no current row, so there is no device to select.
            if (value == null) return;

            int equipCode = value.equipCode;

            //change cbo_Equip
            for (int i = 0; i < cbo_Equip.Items.Count; i++)
            {
                equip_info temp = cbo_Equip.Items[i] as equip_info;
                // Matching is by text: an equipCode of 12 selects the item whose equip_code is
                // "12". The loop does not stop at a match, so with duplicates the last one is
                // selected.
                if (temp.equip_code == equipCode.ToString())
                {
                    // Detaching the handler keeps this programmatic sync from being handled as a
                    // user's device choice, which would run the add-a-row scan.
                    cbo_Equip.SelectedIndexChanged -= cbo_Equip_SelectedIndexChanged;
                    cbo_Equip.SelectedItem = temp;
                    cbo_Equip.SelectedIndexChanged += cbo_Equip_SelectedIndexChanged;
                }
            }
        }
        /// <summary>
        /// Every generated column is hidden first, so other properties of the value class stay out
        /// of view; then only device code, device name and value are shown, and only the value
        /// stays editable. Each named column must exist, or the name indexer returns null and
        /// setting its property throws.
        /// </summary>
        private void DataViewVisibleSet() {
            for (int i = 0; i < dtv_VariableValue.Columns.Count; i++) {
                dtv_VariableValue.Columns[i].Visible = false;
            }

            dtv_VariableValue.Columns["variableCodeDS"].Visible = false;
            dtv_VariableValue.Columns["siteCodeDS"].Visible = false;
            dtv_VariableValue.Columns["equipCodeDS"].Visible = true;
            dtv_VariableValue.Columns["equipNameDS"].Visible = true;
            dtv_VariableValue.Columns["variableValueDS"].Visible = true;

            dtv_VariableValue.Columns["equipCodeDS"].HeaderText = "Equip";
            dtv_VariableValue.Columns["equipNameDS"].HeaderText = "Name";
            dtv_VariableValue.Columns["variableValueDS"].HeaderText = "Value";

            dtv_VariableValue.Columns["equipCodeDS"].ReadOnly = true;
            dtv_VariableValue.Columns["equipNameDS"].ReadOnly = true;
        }

        /// <summary>
        /// The grid is reloaded before the text boxes are filled, and that reload also resets the
        /// device combo to its placeholder.
        /// </summary>
        private void cbo_VarCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine("bs_Variable_CurrentChanged");

            setVariableValueDataGrid();
            SiteScenarioVariable item = cbo_VarCombo.SelectedItem as SiteScenarioVariable;
            if (item == null) return;
            txt_VarDefaultValue.Text = item.defaultValue;
            txt_VarDescription.Text = item.description;
            txt_VarName.Text = item.variableName;

            // The check box is set with its handler detached, because
            // chk_EncryptionType_CheckedChanged would queue the variable and, when unchecking, ask
            // to clear its encrypted values.
            chk_EncryptionType.CheckedChanged -= new EventHandler(chk_EncryptionType_CheckedChanged);
            chk_EncryptionType.Checked = item.isEncryptedDS;
            txt_VarDefaultValue.UseSystemPasswordChar = item.isEncryptedDS;
            chk_EncryptionType.CheckedChanged += new EventHandler(chk_EncryptionType_CheckedChanged);
        }
        /// <summary>
        /// Choosing a real device for the selected variable adds an empty value row for that device
        /// unless the grid already has one.
        /// </summary>
        private void cbo_Equip_SelectedIndexChanged(object sender, EventArgs e)
        {
            Console.WriteLine("bs_EquipInfo_CurrentChanged");

            equip_info equip = cbo_Equip.SelectedItem as equip_info;
            SiteScenarioVariable selectedItem = cbo_VarCombo.SelectedItem as SiteScenarioVariable;

            if (selectedItem == null || equip.equip_code == "0")
            {
                //장비 선택이 initial 인 경우
            }
            else
            {
                bool isExist = false;

                try
                {
                    // The scan covers only the selected variable's rows, since the grid holds
                    // nothing else.
                    for (int i = 0; i < bs_VariableValue.Count; i++)
                    {
                        if ((bs_VariableValue[i] as SiteScenarioVariableValue).equipCode.ToString() == equip.equip_code)
                        {
                            isExist = true;
                        }
                    }

                    if (bs_VariableValue.Count == 0 || !isExist) {
                        // The new row carries the variable's code, which is negative if the
                        // variable was added here and not yet saved; saveVariableValue replaces it
                        // once the server assigns a code.
                        SiteScenarioVariableValue newValue = new SiteScenarioVariableValue();

                        newValue.variableCodeDS = selectedItem.variableCodeDS;
                        // int.Parse throws on a non-numeric code; the catch below logs it and no
                        // row is added.
                        newValue.equipCodeDS = int.Parse(equip.equip_codeDS);

                        newValue.setEquipList(equipInfos);

                        // Queued at once, so even a row left empty is sent on save, where an empty
                        // value becomes a delete call.
                        if (!modifyVariableValueList.Contains(newValue))
                        {
                            modifyVariableValueList.Add(newValue);
                        }

                        bs_VariableValue.Add(newValue);

                        // The row also joins the full array, so it is found when this variable is
                        // picked again and when saving encrypts values. Example: an array of 3
                        // grows to 4, with the new row at index 3.
                        if(variableValues == null) {
                            variableValues = new SiteScenarioVariableValue[0];
                        }
                        Array.Resize(ref variableValues, variableValues.Length +1);
                        variableValues[variableValues.Length - 1] = newValue;
                    }
                }
                catch (Exception err)
                {
                    // Logged at Info level; the device choice stays as it is.
                    Logger.Info("VariableValue.Find error => {0}", err.ToString());
                }
            }
        }
        /// <summary>
        /// Adds an unsaved variable, passing -1 for the first added, -2 for the next and so on, so
        /// each one's pending values can be told apart. saveVariableValue sends a variable whose
        /// variableCodeDS is negative as a new one.
        /// </summary>
        private void btn_AddVariable_Click(object sender, EventArgs e)
        {
            SiteScenarioVariable variable = new SiteScenarioVariable(tempIndex--);

            variable.variableNameDS = "newVariable";
            if (!modifyVariableList.Contains(variable))
            {
                modifyVariableList.Add(variable);
            }

            variableList.Add(variable);
            cbo_VarCombo.Items.Add(variable);
            // Selecting it runs cbo_VarCombo_SelectedIndexChanged, which fills the text boxes from
            // the new variable and reloads the grid for it.
            cbo_VarCombo.SelectedItem = variable;
            cbo_VarCombo.DisplayMember = "variableName";
            // Focus goes to the name box so the placeholder name can be typed over; leaving the
            // box stores the name through txt_VarName_Leave.
            txt_VarName.SelectAll();
            txt_VarName.Focus();
        }

        /// <summary>
        /// Replaces a binding source's contents with the array while keeping the same source
        /// object, so bound controls stay attached. A null or empty array leaves the source empty
        /// and a null source is ignored. A failed clear is logged and adding goes on; other
        /// failures are logged and not rethrown.
        /// </summary>
        public static void SetDataSource(object[] arrays, BindingSource source)
        {
            try {

                if (source == null) return;

                source.Position = -1;
                if (source.Count > 0) {
                    try {
                        Console.WriteLine("Source Count : " + source.Count);
                        source.Clear();
                    } catch (Exception e) {
                        Logger.Error("SetDataSource source.Clear() erro => {0}", e.ToString());
                    }
                }

                if (arrays != null && arrays.Length > 0) {
                    for (int i = 0; i < arrays.Length; i++) {
                        source.Add(arrays[i]);
                    }
                }
            }
            catch (Exception e) {
                Console.WriteLine(e);
                Logger.Error("SetDataSource error => {0}", e.ToString());
            }
        }
        /// <summary>
        /// Names containing { or } are refused: a warning is shown, focus returns to the box and
        /// the variable keeps its old name. Otherwise the trimmed text goes back to both the box
        /// and the variable, so "  speed " becomes "speed".
        /// </summary>
        private void txt_VarName_Leave(object sender, EventArgs e)
        {
            SiteScenarioVariable selectedItem = cbo_VarCombo.SelectedItem as SiteScenarioVariable;

            if (selectedItem == null) {

            }
            else if (txt_VarName.Text.Contains('{') || txt_VarName.Text.Contains('}'))
            {
                MessageBox.Show(Resource.TextLib.NameCanNotContain, Resource.TextLib.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_VarName.Focus();
            }
            else {
                selectedItem.variableNameDS = txt_VarName.Text = txt_VarName.Text.Trim();
                if (!modifyVariableList.Contains(selectedItem))
                {
                    modifyVariableList.Add(selectedItem);
                }
                // Repainting lets the combo show the new name.
                cbo_VarCombo.Invalidate();
                cbo_VarCombo.Update();
            }
        }

        /// <summary>
        /// The description is stored as typed, without trimming, and the variable is queued.
        /// </summary>
        private void txt_VarDescription_Leave(object sender, EventArgs e)
        {
            SiteScenarioVariable selectedItem = cbo_VarCombo.SelectedItem as SiteScenarioVariable;
            if (selectedItem == null)
            {

            }
            else {
                selectedItem.descriptionDS = txt_VarDescription.Text;

                if (!modifyVariableList.Contains(selectedItem))
                {
                    modifyVariableList.Add(selectedItem);
                }
            }
        }
        /// <summary>
        /// The default value is kept as plain text here; saveVariableValue encrypts it if the
        /// variable is flagged as encrypted.
        /// </summary>
        private void txt_VarDefaultValue_Leave(object sender, EventArgs e)
        {
            SiteScenarioVariable selectedItem = cbo_VarCombo.SelectedItem as SiteScenarioVariable;
            if (selectedItem == null)
            {

            }
            else {
                selectedItem.defaultValueDS = txt_VarDefaultValue.Text;
                if (!modifyVariableList.Contains(selectedItem))
                {
                    modifyVariableList.Add(selectedItem);
                }
            }
        }

        /// <summary>
        /// isSaved is set even with nothing pending. The message reflects only whether any server
        /// call threw.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            isSaved = true;
            if (modifyVariableValueList.Count == 0 && modifyVariableList.Count == 0)
            {
            }
            else {
                if (saveVariableValue())
                {
                    MessageBox.Show(Resource.TextLib.Success, Resource.TextLib.Infomation);
                }
                else
                {
                    MessageBox.Show(Resource.TextLib.AnyError, Resource.TextLib.Warning);
                }
            }
        }

        /// <summary>
        /// Sends pending changes in three passes and returns true when no server call threw. Pass
        /// one creates or updates each modified variable, encrypting its data first if flagged;
        /// pass two encrypts plain values of every encrypted variable in the combo; pass three adds
        /// or deletes each pending value. The errorCode and error outputs are not read.
        /// </summary>
        private bool saveVariableValue() {

            int errorCount = 0;

            foreach (SiteScenarioVariable item in modifyVariableList) {
                try
                {
                    // Encryption runs before the variable is sent, so the server receives the
                    // default value already encrypted.
                    if (item.isEncryptedDS) {
                        // An empty default value, or one already marked as encrypted, is left as it is.
                        if(!string.IsNullOrEmpty(item.defaultValueDS) && !AESUtil.IsEncryptedPhrase(item.defaultValueDS))
                        {
                            // The key comes from AESUtil.GetSHA256Hash of the form's hashKey and
                            // the result goes through markTheEncryptedPhrase; the
                            // IsEncryptedPhrase test before it keeps a marked value from being
                            // encrypted again on a later save.
                            item.defaultValueDS = AESUtil.markTheEncryptedPhrase(AESUtil.plainTextToEncryptString(item.defaultValueDS, AESUtil.GetSHA256Hash(this.hashKey), AESUtil.getIV));
                        }

                        // Rows come from the full array, not the grid, so this variable's values
                        // are covered even while another variable is shown; each row encrypted
                        // here is queued for pass three.
                        SiteScenarioVariableValue[] valuse = getFilteringVariableValues(item.variableCodeDS);
                        if (valuse != null)
                        {
                            for (int i = 0; i < valuse.Length; i++)
                            {
                                // An empty value means delete and has nothing to encrypt.
                                if (string.IsNullOrEmpty(valuse[i].variableValueDS))
                                {
                                    continue;
                                }
                                else
                                {
                                    if (!AESUtil.IsEncryptedPhrase(valuse[i].variableValueDS))
                                    {
                                        valuse[i].variableValueDS = AESUtil.markTheEncryptedPhrase(AESUtil.plainTextToEncryptString(valuse[i].variableValueDS, AESUtil.GetSHA256Hash(this.hashKey), AESUtil.getIV));
                                        if (!modifyVariableValueList.Contains(valuse[i]))
                                        {
                                            modifyVariableValueList.Add(valuse[i]);
                                        }
                                    }                                        
                                }
                            }
                        }                        
                    }

                    // A non-negative code means the variable is already on the server and is
                    // updated by that code.
                    if (item.variableCodeDS >= 0)
                    {
                        client.inupSiteScenarioVariables(
                                                    siteCode, true,
                                                    item.variableNameDS,
                                                    item.isEncryptedDS, item.isEncryptedSpecified,
                                                    item.descriptionDS,
                                                    item.defaultValueDS,
                                                    item.variableCodeDS, true);
                    }
                    else {
                        // The temporary negative code is kept before item is overwritten, because
                        // it is the key for renumbering the variable's pending values.
                        int tempIndex = item.variableCodeDS;

                        // Code 0 and false are passed for a new variable; the returned variable
                        // supplies the code the server assigned.
                        SiteScenarioVariable variable = client.inupSiteScenarioVariables(siteCode, true, 
                                                                                item.variableNameDS,
                                                                                item.isEncryptedDS, true,
                                                                                item.descriptionDS, item.defaultValueDS,
                                                                                0, false);

                        // set successfully created variable
                        item.variableCodeDS = variable.variableCodeDS;

                        // update variable
                        // when a user add a variable and add variable values, so variable codes are negative number
                        updateVariableCodeWhereModifyVariableValueList(tempIndex, variable.variableCodeDS);
                    }
                }
                catch (Exception e)
                {
                    // A failing variable is counted and the loop goes on; any encryption done
                    // above for it stays in memory.
                    Logger.Error("inupSiteScenarioVariables error => {0}", e.ToString());
                    errorCount++;
                }
            }

            //ModifyVariableList clear.
            modifyVariableList.Clear();

            // This pass covers every encrypted variable in the combo, not only modified ones, so
            // values typed into the grid for a variable that was already flagged and saved get
            // encrypted too.
            foreach (SiteScenarioVariable variable in cbo_VarCombo.Items)
            {
                if (variable != null && variable.isEncryptedDS) {
                    SiteScenarioVariableValue[] values = getFilteringVariableValues(variable.variableCodeDS);
                    if (values != null)
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            if (string.IsNullOrEmpty(values[i].variableValueDS))
                            {
                                continue;
                            }
                            else
                            {
                                if (!AESUtil.IsEncryptedPhrase(values[i].variableValueDS))
                                {
                                    values[i].variableValueDS = AESUtil.markTheEncryptedPhrase(AESUtil.plainTextToEncryptString(values[i].variableValueDS, AESUtil.GetSHA256Hash(this.hashKey), AESUtil.getIV));
                                    if (!modifyVariableValueList.Contains(values[i]))
                                    {
                                        modifyVariableValueList.Add(values[i]);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            int errorCode = 0;
            bool error = false;
            foreach (SiteScenarioVariableValue item in modifyVariableValueList)
            {
                try
                {
                    // A row still holding a negative code belongs to a variable whose creation
                    // failed or that was deleted before it was saved; it is skipped, and the clear
                    // below drops it.
                    if (item.variableCodeDS < 0)
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(item.variableValueDS))
                    {
                        //when variableValue is null or empty, the variableValue delete
                        client.deleteSiteScenarioVariableValues(siteCode, true, item.variableCodeDS, item.variableCodeSpecified, item.equipCodeDS, item.equipCodeSpecified, ref errorCode, ref error);
                    }
                    else {
                        client.addSiteScenarioVariableValues(siteCode, true, item.variableCodeDS, item.variableCodeSpecified, item.equipCodeDS, item.equipCodeSpecified, item.variableValueDS, ref errorCode, ref error);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("addSiteScenarioVariableValues error => {0}", e.ToString());
                    errorCount++;
                }
            }

            // Cleared even after errors, so a failed row is sent again only if it is queued again.
            modifyVariableValueList.Clear();

            if (errorCount == 0)
            {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Gives the pending rows of a newly created variable the server's code. Example: rows
        /// queued with -1 become 57 when the server returns 57. Only rows in
        /// modifyVariableValueList change; the same row objects sit in variableValues, so the full
        /// array sees the new code too.
        /// </summary>
        private void updateVariableCodeWhereModifyVariableValueList(int varCode, int changedVarCode) {
            List<SiteScenarioVariableValue> changeList = modifyVariableValueList.FindAll(temp => temp.variableCodeDS == varCode);
            foreach (SiteScenarioVariableValue item in changeList)
            {
                item.variableCodeDS = changedVarCode;
            }
        }

        /// <summary>
        /// With nothing pending the form closes, returning OK only if Save was clicked. Otherwise
        /// Yes saves and returns OK, No closes without saving, and Cancel keeps the form open.
        /// </summary>
        private void VariableValueControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (modifyVariableList.Count == 0 && modifyVariableValueList.Count == 0)
            {
                if (isSaved) {
                    this.DialogResult = DialogResult.OK;
                }
                return;
            }

            DialogResult result = MessageBox.Show(Resource.TextLib.SaveChangedVariables, "Save data", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Cancel)
                e.Cancel = true;

            if (result == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.OK;
                // The save result is not checked, so the form closes even if calls failed.
                saveVariableValue();
            }
        }

        /// <summary>
        /// Writes the check box state to the selected variable and queues it. Turning encryption on
        /// only repaints the grid so CellFormatting masks the values; the text itself is encrypted
        /// at save.
        /// </summary>
        private void chk_EncryptionType_CheckedChanged(object sender, EventArgs e)
        {
            SiteScenarioVariable item = cbo_VarCombo.SelectedItem as SiteScenarioVariable;
            if (item == null)
            {

            }
            else {
                item.isEncryptedDS = chk_EncryptionType.Checked;

                if (!modifyVariableList.Contains(item))
                {
                    modifyVariableList.Add(item);
                }

                // This form has no step that decrypts, so turning encryption off cannot keep
                // encrypted text. Once the user confirms, each of this variable's values that
                // IsEncryptedPhrase recognizes is blanked and queued, which becomes a delete on
                // save.
                if (!chk_EncryptionType.Checked)
                {
                    if (cbo_VarCombo.SelectedItem == null) return;
                    SiteScenarioVariableValue[] values = getFilteringVariableValues((cbo_VarCombo.SelectedItem as SiteScenarioVariable).variableCodeDS);

                    DialogResult result = MessageBox.Show(Resource.TextLib.Delete_Encrypted_Text, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        //modifyVariableValueList 에 Variable value 값에 대한 null clear
                        if (values == null || values.Length == 0)
                        {

                        }
                        else {
                            for (int i = 0; i < values.Length; i++)
                            {
                                if (AESUtil.IsEncryptedPhrase(values[i].variableValueDS))
                                {
                                    values[i].variableValueDS = "";
                                    if (!modifyVariableValueList.Contains(values[i]))
                                    {
                                        modifyVariableValueList.Add(values[i]);
                                    }
                                }
                            }
                        }
                        // A plain default value is kept; only one that IsEncryptedPhrase
                        // recognizes is cleared.
                        if (AESUtil.IsEncryptedPhrase((cbo_VarCombo.SelectedItem as SiteScenarioVariable).defaultValueDS))
                        {
                            (cbo_VarCombo.SelectedItem as SiteScenarioVariable).defaultValueDS = "";
                            txt_VarDefaultValue.Text = "";
                        }
                    }
                    else {
                        // Re-checking re-enters this handler with Checked true, which sets the
                        // flag back to true before the masking line below runs.
                        chk_EncryptionType.Checked = true;
                    }

                    dtv_VariableValue.Invalidate();
                    dtv_VariableValue.Update();
                }
                else {
                    dtv_VariableValue.Invalidate();
                    dtv_VariableValue.Update();
                }

                txt_VarDefaultValue.UseSystemPasswordChar = item.isEncryptedDS;
            }
        }

        /// <summary>
        /// When a cell in grid column 4 is edited, the editing text box is masked to match the
        /// check box. It is set on every edit because the grid reuses the same editing control. For
        /// an encrypted variable the editor gets the real text that CellFormatting put in the row's
        /// Tag, since the cell itself shows mask characters.
        /// </summary>
        private void dtv_VariableValue_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if(dtv_VariableValue.CurrentCell.ColumnIndex == 4) { 
                TextBox textBoxCell = e.Control as TextBox;
                if (textBoxCell != null)
                {
                    textBoxCell.UseSystemPasswordChar = chk_EncryptionType.Checked;
                    if (chk_EncryptionType.Checked)
                    {
                        // The current row's Tag holds the unmasked text; an empty Tag leaves the
                        // editor's text alone.
                        string originalContent = (string)dtv_VariableValue.Rows[bs_VariableValue.IndexOf(bs_VariableValue.Current)].Tag;
                        if (!string.IsNullOrEmpty(originalContent))
                        {
                            textBoxCell.Text = originalContent;
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Asks for confirmation only when something is selected, then drops the variable from the
        /// pending list so save neither creates nor updates it.
        /// </summary>
        private void btn_DeleteVariable_Click(object sender, EventArgs e)
        {
            if (cbo_VarCombo.SelectedIndex != -1 && System.Windows.Forms.DialogResult.OK != MessageBox.Show(Resource.TextLib.DeleteSelectedItem, Resource.TextLib.Delete, MessageBoxButtons.OKCancel))
            {
                return;
            }

            SiteScenarioVariable selectedItem = cbo_VarCombo.SelectedItem as SiteScenarioVariable;
            if (selectedItem == null)
            {
                return;
            }

            if (modifyVariableList.Contains(selectedItem))
            {
                modifyVariableList.Remove(selectedItem);
            }

            try
            {
                // Only variables with a non-negative code are deleted on the server; an unsaved
                // one is just dropped. A failing server delete is logged and the variable still
                // leaves the combo.
                if (selectedItem.variableCode >= 0)
                {
                    int errorCode = 0;
                    bool error = false;
                    client.deleteSiteScenarioVariables(siteCode, true, selectedItem.variableCodeDS, true, ref errorCode, ref error);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("btn_DeleteVariable_Click error => {0}", ex.ToString());
            }

            int index = cbo_VarCombo.SelectedIndex;

            cbo_VarCombo.Items.Remove(selectedItem);
            cbo_VarCombo.Invalidate();
            cbo_VarCombo.Update();

            // Keeps the same position or steps back one: deleting index 1 of 3 selects the new
            // index 1, deleting index 2 of 3 selects index 1, and deleting the last item sets -1,
            // clearing the selection.
            cbo_VarCombo.SelectedIndex = cbo_VarCombo.Items.Count > index ? index : index - 1;
        }

        /// <summary>
        /// Masks the value column while the selected variable is encrypted: the real text goes into
        /// the row's Tag for the editor, and the cell shows one mask character per character, so a
        /// 6-character value shows 6. After a save the length is that of the encrypted text.
        /// </summary>
        private void dtv_VariableValue_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dtv_VariableValue.Columns[e.ColumnIndex].Name == "variableValueDS")
            {
                if (e.Value != null)
                {
                    if (checkEncrypt())
                    {
                        dtv_VariableValue.Rows[e.RowIndex].Tag = e.Value;
                        // A throwaway text box supplies the system password character, so the grid
                        // mask matches the one in the text boxes. It is disposed at once, with its handle.
                        using (TextBox textBoxTemp = new TextBox { UseSystemPasswordChar = true })
                        {
                            e.Value = new string(textBoxTemp.PasswordChar, e.Value.ToString().Length);
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// True only when a variable is selected and flagged as encrypted; with no selection the
        /// null-conditional yields false.
        /// </summary>
        public bool checkEncrypt() {
            SiteScenarioVariable item = cbo_VarCombo.SelectedItem as SiteScenarioVariable;
            return item?.isEncryptedDS == true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the control event handlers, including
        /// FormClosing and the Leave handlers of the name, description and default value boxes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VariableValueControl));
            this.btn_AddVariable = new Button();
            this.lbl_VarCombo = new Label();
            this.btn_DeleteVariable = new Button();
            this.pnl_VarCombo = new Panel();
            this.cbo_VarCombo = new CommonComponent.SSComboBox();
            this.lbl_VarDefaultValue = new Label();
            this.txt_VarDefaultValue = new CommonComponent.SSTextBox();
            this.pnl_VarValue = new Panel();
            this.chk_EncryptionType = new CheckBox();
            this.txt_VarDescription = new CommonComponent.SSTextBox();
            this.lbl_VarDescription = new Label();
            this.lbl_VarName = new Label();
            this.pnl_VarDescription = new Panel();
            this.txt_VarName = new CommonComponent.SSTextBox();
            this.pnl_VarName = new Panel();
            this.btn_Save = new Button();
            this.cbo_Equip = new CommonComponent.SSComboBox();
            this.lbl_Equip = new Label();
            this.pnl_ValEquip = new Panel();
            this.dtv_VariableValue = new DataGridView();
            this.pnl_VarValList = new Panel();
            this.pnl_ValMain = new Panel();
            this.pnl_Main = new Panel();
            this.pnl_VarMain = new Panel();
            this.pnl_VarCombo.SuspendLayout();
            this.pnl_VarValue.SuspendLayout();
            this.pnl_VarDescription.SuspendLayout();
            this.pnl_VarName.SuspendLayout();
            this.pnl_ValEquip.SuspendLayout();
            ((ISupportInitialize)(this.dtv_VariableValue)).BeginInit();
            this.pnl_VarValList.SuspendLayout();
            this.pnl_ValMain.SuspendLayout();
            this.pnl_Main.SuspendLayout();
            this.pnl_VarMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_AddVariable
            // 
            this.btn_AddVariable.BackColor = Color.FromArgb(0, 101, 143);
            this.btn_AddVariable.Dock = DockStyle.Right;
            this.btn_AddVariable.FlatStyle = FlatStyle.Popup;
            this.btn_AddVariable.Font = new Font("굴림", 11.25F, FontStyle.Bold);
            this.btn_AddVariable.ForeColor = Color.Red;
            this.btn_AddVariable.Location = new Point(237, 0);
            this.btn_AddVariable.Name = "btn_AddVariable";
            this.btn_AddVariable.Size = new Size(26, 31);
            this.btn_AddVariable.TabIndex = 34;
            this.btn_AddVariable.Text = "+";
            this.btn_AddVariable.UseVisualStyleBackColor = false;
            this.btn_AddVariable.Click += new EventHandler(this.btn_AddVariable_Click);
            // 
            // lbl_VarCombo
            // 
            this.lbl_VarCombo.AutoSize = true;
            this.lbl_VarCombo.BackColor = Color.Transparent;
            this.lbl_VarCombo.ForeColor = Color.Black;
            this.lbl_VarCombo.Location = new Point(3, 9);
            this.lbl_VarCombo.Name = "lbl_VarCombo";
            this.lbl_VarCombo.Size = new Size(71, 12);
            this.lbl_VarCombo.TabIndex = 33;
            this.lbl_VarCombo.Text = "Variable list";
            // 
            // btn_DeleteVariable
            // 
            this.btn_DeleteVariable.BackColor = Color.FromArgb(0, 101, 143);
            this.btn_DeleteVariable.Dock = DockStyle.Right;
            this.btn_DeleteVariable.FlatStyle = FlatStyle.Popup;
            this.btn_DeleteVariable.Font = new Font("굴림", 11.25F, FontStyle.Bold);
            this.btn_DeleteVariable.ForeColor = Color.Red;
            this.btn_DeleteVariable.Location = new Point(263, 0);
            this.btn_DeleteVariable.Name = "btn_DeleteVariable";
            this.btn_DeleteVariable.Size = new Size(26, 31);
            this.btn_DeleteVariable.TabIndex = 35;
            this.btn_DeleteVariable.Text = "-";
            this.btn_DeleteVariable.UseVisualStyleBackColor = false;
            this.btn_DeleteVariable.Click += new EventHandler(this.btn_DeleteVariable_Click);
            // 
            // pnl_VarCombo
            // 
            this.pnl_VarCombo.Controls.Add(this.btn_AddVariable);
            this.pnl_VarCombo.Controls.Add(this.lbl_VarCombo);
            this.pnl_VarCombo.Controls.Add(this.cbo_VarCombo);
            this.pnl_VarCombo.Controls.Add(this.btn_DeleteVariable);
            this.pnl_VarCombo.Dock = DockStyle.Top;
            this.pnl_VarCombo.Location = new Point(0, 0);
            this.pnl_VarCombo.Name = "pnl_VarCombo";
            this.pnl_VarCombo.Size = new Size(289, 31);
            this.pnl_VarCombo.TabIndex = 0;
            // 
            // cbo_VarCombo
            // 
            this.cbo_VarCombo.BackColor = SystemColors.Window;
            this.cbo_VarCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_VarCombo.FlatStyle = FlatStyle.Flat;
            this.cbo_VarCombo.ForeColor = Color.Black;
            this.cbo_VarCombo.FormattingEnabled = true;
            this.cbo_VarCombo.Location = new Point(121, 6);
            this.cbo_VarCombo.Margin = new Padding(1);
            this.cbo_VarCombo.Name = "cbo_VarCombo";
            this.cbo_VarCombo.Size = new Size(112, 20);
            this.cbo_VarCombo.TabIndex = 14;
            this.cbo_VarCombo.SelectedIndexChanged += new EventHandler(this.cbo_VarCombo_SelectedIndexChanged);
            // 
            // lbl_VarDefaultValue
            // 
            this.lbl_VarDefaultValue.AutoSize = true;
            this.lbl_VarDefaultValue.BackColor = Color.Transparent;
            this.lbl_VarDefaultValue.ForeColor = Color.White;
            this.lbl_VarDefaultValue.Location = new Point(3, 10);
            this.lbl_VarDefaultValue.Name = "lbl_VarDefaultValue";
            this.lbl_VarDefaultValue.Size = new Size(75, 12);
            this.lbl_VarDefaultValue.TabIndex = 32;
            this.lbl_VarDefaultValue.Text = "DefaultValue";
            // 
            // txt_VarDefaultValue
            // 
            this.txt_VarDefaultValue.BackColor = Color.FromArgb(3, 67, 93);
            this.txt_VarDefaultValue.BorderStyle = BorderStyle.FixedSingle;
            this.txt_VarDefaultValue.ForeColor = Color.White;
            this.txt_VarDefaultValue.Location = new Point(121, 5);
            this.txt_VarDefaultValue.MaxLength = 200;
            this.txt_VarDefaultValue.Name = "txt_VarDefaultValue";
            this.txt_VarDefaultValue.Size = new Size(125, 21);
            this.txt_VarDefaultValue.TabIndex = 3;
            this.txt_VarDefaultValue.Leave += new EventHandler(this.txt_VarDefaultValue_Leave);
            // 
            // pnl_VarValue
            // 
            this.pnl_VarValue.Controls.Add(this.chk_EncryptionType);
            this.pnl_VarValue.Controls.Add(this.lbl_VarDefaultValue);
            this.pnl_VarValue.Controls.Add(this.txt_VarDefaultValue);
            this.pnl_VarValue.Dock = DockStyle.Bottom;
            this.pnl_VarValue.Location = new Point(0, 191);
            this.pnl_VarValue.Name = "pnl_VarValue";
            this.pnl_VarValue.Size = new Size(289, 30);
            this.pnl_VarValue.TabIndex = 0;
            // 
            // chk_EncryptionType
            // 
            this.chk_EncryptionType.Image = ((Image)(resources.GetObject("chk_EncryptionType.Image")));
            this.chk_EncryptionType.Location = new Point(250, 4);
            this.chk_EncryptionType.Name = "chk_EncryptionType";
            this.chk_EncryptionType.Size = new Size(33, 27);
            this.chk_EncryptionType.TabIndex = 4;
            this.chk_EncryptionType.UseVisualStyleBackColor = true;
            this.chk_EncryptionType.CheckedChanged += new EventHandler(this.chk_EncryptionType_CheckedChanged);
            // 
            // txt_VarDescription
            // 
            this.txt_VarDescription.BackColor = Color.FromArgb(3, 67, 93);
            this.txt_VarDescription.BorderStyle = BorderStyle.FixedSingle;
            this.txt_VarDescription.ForeColor = Color.White;
            this.txt_VarDescription.Location = new Point(121, 5);
            this.txt_VarDescription.MaxLength = 200;
            this.txt_VarDescription.Name = "txt_VarDescription";
            this.txt_VarDescription.Size = new Size(159, 21);
            this.txt_VarDescription.TabIndex = 2;
            this.txt_VarDescription.Leave += new EventHandler(this.txt_VarDescription_Leave);
            // 
            // lbl_VarDescription
            // 
            this.lbl_VarDescription.AutoSize = true;
            this.lbl_VarDescription.BackColor = Color.Transparent;
            this.lbl_VarDescription.ForeColor = Color.White;
            this.lbl_VarDescription.Location = new Point(3, 10);
            this.lbl_VarDescription.Name = "lbl_VarDescription";
            this.lbl_VarDescription.Size = new Size(68, 12);
            this.lbl_VarDescription.TabIndex = 32;
            this.lbl_VarDescription.Text = "Description";
            // 
            // lbl_VarName
            // 
            this.lbl_VarName.AutoSize = true;
            this.lbl_VarName.BackColor = Color.Transparent;
            this.lbl_VarName.ForeColor = Color.White;
            this.lbl_VarName.Location = new Point(3, 10);
            this.lbl_VarName.Name = "lbl_VarName";
            this.lbl_VarName.Size = new Size(39, 12);
            this.lbl_VarName.TabIndex = 32;
            this.lbl_VarName.Text = "Name";
            // 
            // pnl_VarDescription
            // 
            this.pnl_VarDescription.Controls.Add(this.txt_VarDescription);
            this.pnl_VarDescription.Controls.Add(this.lbl_VarDescription);
            this.pnl_VarDescription.Dock = DockStyle.Bottom;
            this.pnl_VarDescription.Location = new Point(0, 161);
            this.pnl_VarDescription.Name = "pnl_VarDescription";
            this.pnl_VarDescription.Size = new Size(289, 30);
            this.pnl_VarDescription.TabIndex = 0;
            // 
            // txt_VarName
            // 
            this.txt_VarName.BackColor = Color.FromArgb(3, 67, 93);
            this.txt_VarName.BorderStyle = BorderStyle.FixedSingle;
            this.txt_VarName.ForeColor = Color.White;
            this.txt_VarName.Location = new Point(121, 5);
            this.txt_VarName.MaxLength = 200;
            this.txt_VarName.Name = "txt_VarName";
            this.txt_VarName.Size = new Size(159, 21);
            this.txt_VarName.TabIndex = 1;
            this.txt_VarName.Leave += new EventHandler(this.txt_VarName_Leave);
            // 
            // pnl_VarName
            // 
            this.pnl_VarName.Controls.Add(this.lbl_VarName);
            this.pnl_VarName.Controls.Add(this.txt_VarName);
            this.pnl_VarName.Dock = DockStyle.Bottom;
            this.pnl_VarName.Location = new Point(0, 131);
            this.pnl_VarName.Name = "pnl_VarName";
            this.pnl_VarName.Size = new Size(289, 30);
            this.pnl_VarName.TabIndex = 0;
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = Color.FromArgb(0, 101, 143);
            this.btn_Save.FlatStyle = FlatStyle.Flat;
            this.btn_Save.ForeColor = Color.White;
            this.btn_Save.Location = new Point(321, 10);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new Size(75, 32);
            this.btn_Save.TabIndex = 14;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new EventHandler(this.btn_Save_Click);
            // 
            // cbo_Equip
            // 
            this.cbo_Equip.BackColor = SystemColors.Window;
            this.cbo_Equip.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_Equip.FlatStyle = FlatStyle.Flat;
            this.cbo_Equip.ForeColor = Color.Black;
            this.cbo_Equip.FormattingEnabled = true;
            this.cbo_Equip.Location = new Point(94, 17);
            this.cbo_Equip.Margin = new Padding(1);
            this.cbo_Equip.Name = "cbo_Equip";
            this.cbo_Equip.Size = new Size(180, 20);
            this.cbo_Equip.TabIndex = 5;
            this.cbo_Equip.SelectedIndexChanged += new EventHandler(this.cbo_Equip_SelectedIndexChanged);
            // 
            // lbl_Equip
            // 
            this.lbl_Equip.AutoSize = true;
            this.lbl_Equip.BackColor = Color.Transparent;
            this.lbl_Equip.ForeColor = Color.White;
            this.lbl_Equip.Location = new Point(20, 22);
            this.lbl_Equip.Name = "lbl_Equip";
            this.lbl_Equip.Size = new Size(36, 12);
            this.lbl_Equip.TabIndex = 2;
            this.lbl_Equip.Text = "equip";
            // 
            // pnl_ValEquip
            // 
            this.pnl_ValEquip.Controls.Add(this.btn_Save);
            this.pnl_ValEquip.Controls.Add(this.cbo_Equip);
            this.pnl_ValEquip.Controls.Add(this.lbl_Equip);
            this.pnl_ValEquip.Dock = DockStyle.Bottom;
            this.pnl_ValEquip.Location = new Point(0, 171);
            this.pnl_ValEquip.Name = "pnl_ValEquip";
            this.pnl_ValEquip.Size = new Size(462, 50);
            this.pnl_ValEquip.TabIndex = 0;
            // 
            // dtv_VariableValue
            // 
            this.dtv_VariableValue.AllowUserToAddRows = false;
            this.dtv_VariableValue.AllowUserToDeleteRows = false;
            this.dtv_VariableValue.BackgroundColor = SystemColors.Window;
            this.dtv_VariableValue.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtv_VariableValue.Dock = DockStyle.Fill;
            this.dtv_VariableValue.GridColor = Color.DarkGray;
            this.dtv_VariableValue.Location = new Point(0, 0);
            this.dtv_VariableValue.Name = "dtv_VariableValue";
            this.dtv_VariableValue.RowTemplate.Height = 23;
            this.dtv_VariableValue.Size = new Size(462, 171);
            this.dtv_VariableValue.TabIndex = 20;
            this.dtv_VariableValue.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dtv_VariableValue_CellFormatting);
            this.dtv_VariableValue.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dtv_VariableValue_EditingControlShowing);
            // 
            // pnl_VarValList
            // 
            this.pnl_VarValList.Controls.Add(this.dtv_VariableValue);
            this.pnl_VarValList.Dock = DockStyle.Fill;
            this.pnl_VarValList.Location = new Point(0, 0);
            this.pnl_VarValList.Name = "pnl_VarValList";
            this.pnl_VarValList.Size = new Size(462, 171);
            this.pnl_VarValList.TabIndex = 2;
            // 
            // pnl_ValMain
            // 
            this.pnl_ValMain.Controls.Add(this.pnl_VarValList);
            this.pnl_ValMain.Controls.Add(this.pnl_ValEquip);
            this.pnl_ValMain.Dock = DockStyle.Fill;
            this.pnl_ValMain.Location = new Point(289, 0);
            this.pnl_ValMain.Name = "pnl_ValMain";
            this.pnl_ValMain.Size = new Size(462, 221);
            this.pnl_ValMain.TabIndex = 1;
            // 
            // pnl_Main
            // 
            this.pnl_Main.BackColor = Color.FromArgb(73, 73, 73);
            this.pnl_Main.Controls.Add(this.pnl_ValMain);
            this.pnl_Main.Controls.Add(this.pnl_VarMain);
            this.pnl_Main.Dock = DockStyle.Fill;
            this.pnl_Main.Location = new Point(0, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new Size(751, 221);
            this.pnl_Main.TabIndex = 1;
            // 
            // pnl_VarMain
            // 
            this.pnl_VarMain.Controls.Add(this.pnl_VarName);
            this.pnl_VarMain.Controls.Add(this.pnl_VarDescription);
            this.pnl_VarMain.Controls.Add(this.pnl_VarValue);
            this.pnl_VarMain.Controls.Add(this.pnl_VarCombo);
            this.pnl_VarMain.Dock = DockStyle.Left;
            this.pnl_VarMain.Location = new Point(0, 0);
            this.pnl_VarMain.Name = "pnl_VarMain";
            this.pnl_VarMain.Size = new Size(289, 221);
            this.pnl_VarMain.TabIndex = 0;
            // 
            // VariableValueControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(751, 221);
            this.Controls.Add(this.pnl_Main);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VariableValueControl";
            this.Text = "VariableValueControl";
            this.FormClosing += new FormClosingEventHandler(this.VariableValueControl_FormClosing);
            this.pnl_VarCombo.ResumeLayout(false);
            this.pnl_VarCombo.PerformLayout();
            this.pnl_VarValue.ResumeLayout(false);
            this.pnl_VarValue.PerformLayout();
            this.pnl_VarDescription.ResumeLayout(false);
            this.pnl_VarDescription.PerformLayout();
            this.pnl_VarName.ResumeLayout(false);
            this.pnl_VarName.PerformLayout();
            this.pnl_ValEquip.ResumeLayout(false);
            this.pnl_ValEquip.PerformLayout();
            ((ISupportInitialize)(this.dtv_VariableValue)).EndInit();
            this.pnl_VarValList.ResumeLayout(false);
            this.pnl_ValMain.ResumeLayout(false);
            this.pnl_Main.ResumeLayout(false);
            this.pnl_VarMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls created and wired in InitializeComponent.
        /// </summary>
        private Button btn_AddVariable;
        private Label lbl_VarCombo;
        private Button btn_DeleteVariable;
        private Panel pnl_VarCombo;
        private CommonComponent.SSComboBox cbo_VarCombo;
        private CheckBox chk_EncryptionType;
        private Label lbl_VarDefaultValue;
        private CommonComponent.SSTextBox txt_VarDefaultValue;
        private Panel pnl_VarValue;
        private CommonComponent.SSTextBox txt_VarDescription;
        private Label lbl_VarDescription;
        private Label lbl_VarName;
        private Panel pnl_VarDescription;
        private CommonComponent.SSTextBox txt_VarName;
        private Panel pnl_VarName;
        private Button btn_Save;
        private CommonComponent.SSComboBox cbo_Equip;
        private Label lbl_Equip;
        private Panel pnl_ValEquip;
        private DataGridView dtv_VariableValue;
        private Panel pnl_VarValList;
        private Panel pnl_ValMain;
        private Panel pnl_Main;
        private Panel pnl_VarMain;
    }
}
