using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UserVariableControl
{
    /// <summary>
    /// Picks a user variable ("{{Group.Name}}") from the list the host gives. Where the type allows
    /// it, free text may be typed instead; it is returned as VariableText only.
    /// </summary>
    public class VariableComboBox : UserControl
    {
        public enum ComboBoxType { Normal, Common, WriteToVar, DropdownList, OnlyEditControlVariable, All }
        public enum ShowListType { All, Variable, VerificationValue, EditControlInline }

        private MyRadMultiColumnComboBox cbo_Variable = new MyRadMultiColumnComboBox();
        private List<UserStructer> userVariableList = new List<UserStructer>();
        private ComboBoxType howToUseVariables = ComboBoxType.Normal;
        private bool _invalidate;

        public VariableComboBox()
        {
            cbo_Variable.Dock = DockStyle.Fill;
            cbo_Variable.DisplayMember = "varFormattedText";
            Padding = new Padding(1);
            Controls.Add(cbo_Variable);
            Height = cbo_Variable.Height + 2;
            // The filling box gives no preferred height: a host that sizes the picker to its content keeps this one.
            MinimumSize = new Size(0, Height);
        }

        /// <summary>
        /// WriteToVar, DropdownList and OnlyEditControlVariable take only listed variables; the
        /// others accept typed text too. Variables the user may not edit are not offered for writing.
        /// </summary>
        public ComboBoxType HowToUseVariables
        {
            get { return howToUseVariables; }
            set
            {
                howToUseVariables = value;
                cbo_Variable.DropDownStyle = isListOnly ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                fillList();
            }
        }

        public ShowListType WhatToShowList { get; set; }

        public bool ShowHelpButton { get; set; }

        /// <summary>
        /// Marks the input as invalid with a red frame.
        /// </summary>
        public bool invalidate
        {
            get { return _invalidate; }
            set { _invalidate = value; BackColor = value ? Color.Red : SystemColors.Control; }
        }

        private bool isListOnly
        {
            get { return howToUseVariables == ComboBoxType.WriteToVar || howToUseVariables == ComboBoxType.DropdownList || howToUseVariables == ComboBoxType.OnlyEditControlVariable; }
        }

        public void SetUserVariableList(List<UserStructer> userVariables)
        {
            UserStructer selected = getSelectedData();
            userVariableList = userVariables ?? new List<UserStructer>();
            fillList();
            setSelectedData(selected);
        }

        public void clearUserVariableList()
        {
            userVariableList = new List<UserStructer>();
            fillList();
        }

        public List<UserStructer> getUserVariableList()
        {
            return userVariableList;
        }

        private void fillList()
        {
            cbo_Variable.Items.Clear();
            foreach (UserStructer variable in userVariableList)
            {
                if (howToUseVariables == ComboBoxType.WriteToVar && variable.IsNotEditable)
                    continue;
                cbo_Variable.Items.Add(variable);
            }
        }

        /// <summary>
        /// null clears the box. A variable not in the list is shown as text where typing is allowed.
        /// </summary>
        public void setSelectedData(UserStructer variable)
        {
            cbo_Variable.SelectedIndex = -1;
            cbo_Variable.Text = "";
            if (variable == null)
                return;
            foreach (UserStructer item in cbo_Variable.Items)
            {
                if (item.Equals(variable))
                {
                    cbo_Variable.SelectedItem = item;
                    return;
                }
            }
            if (!isListOnly)
                cbo_Variable.Text = string.IsNullOrEmpty(variable.VariableText) ? variable.varFormattedText : variable.VariableText;
        }

        /// <summary>
        /// The chosen variable (a copy, VariableText "{{Group.Name}}"), typed text as VariableText,
        /// or null when the box is empty.
        /// </summary>
        public UserStructer getSelectedData()
        {
            string text = cbo_Variable.Text;
            foreach (UserStructer item in cbo_Variable.Items)
            {
                if (item == cbo_Variable.SelectedItem || item.varFormattedText == text)
                {
                    UserStructer selected = (UserStructer)item.Clone();
                    selected.VariableText = item.varFormattedText;
                    return selected;
                }
            }
            if (isListOnly || string.IsNullOrEmpty(text))
                return null;
            return new UserStructer() { VariableText = text };
        }
    }
}
