/*
 * Records the current values of input controls in their Tag properties, and later compares those
 * saved values with the live ones to tell whether a form has been edited. Each SetControl method
 * walks one fixed nesting of containers and writes the values. The GetControl method with the same
 * suffix walks the same nesting, returns true at the first control whose value differs from its
 * Tag, and returns false when none differs. Call the Set method that matches the form's layout
 * before calling its Get partner. Controls are recognised by the exact name of their runtime type,
 * not by inheritance.
 */
using System;
using System.Windows.Forms;
namespace Common.ValidatorData
{
    /// <summary>
    /// Holds no fields: all saved state lives in each control's Tag. Any other code that writes Tag
    /// on these controls changes what the Get methods report.
    /// </summary>
    public static class ValidatorControlData
    {
        /// <summary> 
        /// 設定Form中的每個TexBox等控制項的Tag為現有的Text
        /// </summary>
        /// <param name="SetForm">設定的表單</param>
        public static bool SetControl(Form SetForm)
        {
            // Only the form's direct children are searched for a TabControl. From there the walk
            // goes to each TabPage and then to that page's direct children. A control nested
            // deeper, for example inside a GroupBox on a tab page, is neither recorded nor
            // compared later.
            foreach (Control control in SetForm.Controls)
            {
                // GetType().ToString() gives the full type name, such as
                // "System.Windows.Forms.TabControl", and Replace strips the namespace. The test is
                // therefore an exact name match, and a class derived from TabControl in another
                // namespace keeps its own name and is skipped.
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabControl"))
                {
                    // Enumerating a TabControl's Controls yields its tab pages; each one is still
                    // checked by name before its children are visited.
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabPage"))
                        {
                            foreach (Control control3 in control2.Controls)
                            {
                                // The switch uses the same stripped type name. A type not listed,
                                // such as Label or Button, keeps its Tag unchanged. A custom class
                                // derived from TextBox also falls through, because its name is not
                                // "TextBox".
                                switch (control3.GetType().ToString().Replace("System.Windows.Forms.", ""))
                                {
                                    case "TextBox":
                                        // The text is saved as a string so that GetControl can
                                        // compare it directly with the current Text.
                                        control3.Tag = ((TextBox)control3).Text;
                                        break;
                                    case "ComboBox":
                                        // For a ComboBox, Text is what the box displays, so both
                                        // typed text and the display text of a selected item are
                                        // recorded.
                                        control3.Tag = ((ComboBox)control3).Text;
                                        break;
                                    case "NumericUpDown":
                                        // The decimal Value itself is saved, not a string.
                                        // GetControl later converts both sides with ToString, so a
                                        // saved 10 and a current 10 both give "10" and match.
                                        control3.Tag = ((NumericUpDown)control3).Value;
                                        break;
                                    case "RichTextBox":
                                        control3.Tag = ((RichTextBox)control3).Text;
                                        break;
                                    case "ListBox":
                                        // The selected item object itself is saved, which is null
                                        // when nothing is selected. GetControl compares it by
                                        // reference rather than as text.
                                        control3.Tag = ((ListBox)control3).SelectedItem;
                                        break;
                                    case "CheckBox":
                                        // CheckState names are "Checked", "Unchecked" or
                                        // "Indeterminate", so all three states are told apart, not
                                        // only on and off.
                                        control3.Tag = ((CheckBox)control3).CheckState.ToString();
                                        break;
                                    case "RadioButton":
                                        // The value is saved as "True" or "False". Every
                                        // RadioButton gets its own Tag, so moving the choice
                                        // within a group alters the comparison result for two
                                        // buttons.
                                        control3.Tag = ((RadioButton)control3).Checked.ToString();
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // Always returns true; the result carries no information about what was recorded.
            return true;
        }
        /// <summary> 
        /// 自動取得Form中的Tage是否有與Text不相同
        /// </summary>
        /// <param name="GetForm">顯示表單</param>
        /// <returns>false:沒有改變/true:有改變</returns>
        public static bool GetControl(Form GetForm)
        {
            // TagStr is reassigned for every control before the switch, so the previous control's
            // saved value never carries over into the next comparison.
            string TagStr = "";
            // Follows the same TabControl → TabPage → child path as SetControl, so calling
            // SetControl first on the same form gives every compared control a saved value.
            foreach (Control control in GetForm.Controls)
            {
                string str = control.GetType().ToString().Replace("System.Windows.Forms.", "");
                if (str.Equals("TabControl"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabPage"))
                        {
                            foreach (Control control3 in control2.Controls)
                            {
                                // A null Tag is read as "". A text field whose value was never
                                // saved therefore counts as unchanged while it is empty. For
                                // example, a null Tag with Text "abc" compares "" with "abc" and
                                // returns true.
                                if (control3.Tag == null)
                                {
                                    TagStr = "";
                                }
                                else
                                {
                                    TagStr = control3.Tag.ToString();
                                }
                                // The method returns at the first difference, so later controls
                                // are not examined. The result tells whether something changed,
                                // not which control changed.
                                switch (control3.GetType().ToString().Replace("System.Windows.Forms.", ""))
                                {
                                    case "TextBox":
                                        // != on strings is an ordinal, case-sensitive comparison,
                                        // so a saved "Abc" against a current "abc" counts as a
                                        // change.
                                        if (TagStr != ((TextBox)control3).Text)
                                        { return true; }//有不一樣的值
                                        break;
                                    case "ComboBox":
                                        if (TagStr != ((ComboBox)control3).Text)
                                        { return true; }//有不一樣的值
                                        break;
                                    case "NumericUpDown":
                                        // Both sides go through ToString: Tag holds the decimal
                                        // written by SetControl, so a saved 2 and a current 2 both
                                        // render as "2" and count as unchanged.
                                        if (TagStr != ((NumericUpDown)control3).Value.ToString())
                                        { return true; }//有不一樣的值
                                        break;
                                    case "RichTextBox":
                                        // RichTextBox compares the saved Tag with its current
                                        // text, as the other text fields do.
                                        if (TagStr != ((RichTextBox)control3).Text)
                                        { return true; }//有不一樣的值
                                        break;
                                    case "ListBox":
                                        // Tag and SelectedItem are both typed object, so !=
                                        // compares references. The same item instance counts as
                                        // unchanged, a distinct but equal object counts as
                                        // changed, and null on both sides (nothing selected either
                                        // time) counts as unchanged.
                                        if (control3.Tag != ((ListBox)control3).SelectedItem)
                                        { return true; }//有不一樣的值
                                        break;
                                    case "CheckBox":
                                        // This branch reads Tag directly, not TagStr, and compares
                                        // state names. For example, a saved "Unchecked" against a
                                        // current "Checked" returns true.
                                        if (control3.Tag.ToString() != ((CheckBox)control3).CheckState.ToString())
                                        { return true; }//有不一樣的值
                                        break;
                                    case "RadioButton":
                                        // Compares the "True" or "False" string written by
                                        // SetControl with the button's current Checked rendered
                                        // the same way.
                                        if (control3.Tag.ToString() != ((RadioButton)control3).Checked.ToString())
                                        { return true; }//有不一樣的值
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // Returned only when every listed control on every tab page matched its Tag. It is
            // also returned when the form has no TabControl among its direct children.
            return false;
        }
        /// <summary> 
        /// 設定Form中的每個TexBox等Table控制項的Tag為現有的Text
        /// </summary>
        /// <param name="SetForm">設定的表單</param>
        public static bool SetControl2(Form SetForm)
        {
            // Walks five levels: form → TableLayoutPanel → Panel → TabControl → TabPage → control,
            // following only direct children at each level. A Panel that is not a direct child of
            // a TableLayoutPanel is never entered.
            foreach (Control control in SetForm.Controls)
            {
                // Because the match is by exact name, a TableLayoutPanel is not caught by the
                // "Panel" test below, and a Panel placed directly on the form is not entered here.
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TableLayoutPanel"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        // Only plain Panel children of the TableLayoutPanel are followed. A
                        // TabControl placed straight into a table cell, without a Panel around it,
                        // is not reached.
                        if (control2.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("Panel"))
                        {
                            foreach (Control control3 in control2.Controls)
                            {
                                if (control3.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabControl"))
                                {
                                    foreach (Control control4 in control3.Controls)
                                    {
                                        if (control4.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabPage"))
                                        {
                                            foreach (Control control5 in control4.Controls)
                                            {
                                                // Uses the same value mapping as SetControl: text
                                                // fields as strings, NumericUpDown as its decimal,
                                                // ListBox as its selected object, and CheckBox and
                                                // RadioButton as state strings.
                                                switch (control5.GetType().ToString().Replace("System.Windows.Forms.", ""))
                                                {
                                                    case "TextBox":
                                                        control5.Tag = ((TextBox)control5).Text;
                                                        break;
                                                    case "ComboBox":
                                                        control5.Tag = ((ComboBox)control5).Text;
                                                        break;
                                                    case "NumericUpDown":
                                                        // The decimal is saved as is; GetControl2 turns both
                                                        // sides into strings before comparing.
                                                        control5.Tag = ((NumericUpDown)control5).Value;
                                                        break;
                                                    case "RichTextBox":
                                                        control5.Tag = ((RichTextBox)control5).Text;
                                                        break;
                                                    case "ListBox":
                                                        // The object reference is saved so that GetControl2
                                                        // can test whether the same instance is still
                                                        // selected.
                                                        control5.Tag = ((ListBox)control5).SelectedItem;
                                                        break;
                                                    case "CheckBox":
                                                        control5.Tag = ((CheckBox)control5).CheckState.ToString();
                                                        break;
                                                    case "RadioButton":
                                                        control5.Tag = ((RadioButton)control5).Checked.ToString();
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Always returns true.
            return true;
        }
        /// <summary> 
        /// 自動取得Form中的Tage是否有與Text不相同(Table控制項)
        /// </summary>
        /// <param name="GetForm">顯示表單</param>
        /// <returns>false:沒有改變/true:有改變</returns>
        public static bool GetControl2(Form GetForm)
        {
            // Mirrors the path of SetControl2. Values saved by a different Set method are compared
            // only for controls that both paths reach; other controls on this path may still hold
            // a null Tag, read as "".
            string TagStr = "";
            foreach (Control control in GetForm.Controls)
            {
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TableLayoutPanel"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("Panel"))
                        {
                            foreach (Control control3 in control2.Controls)
                            {
                                // Inside each Panel only TabControls are followed; other direct
                                // children of the Panel are not compared.
                                if (control3.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabControl"))
                                {
                                    foreach (Control control4 in control3.Controls)
                                    {
                                        if (control4.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabPage"))
                                        {
                                            foreach (Control control5 in control4.Controls)
                                            {
                                                // A null Tag becomes "", so an empty text field that
                                                // was never recorded counts as unchanged.
                                                if (control5.Tag == null)
                                                {
                                                    TagStr = "";
                                                }
                                                else
                                                {
                                                    TagStr = control5.Tag.ToString();
                                                }
                                                // Returns true at the first control whose value
                                                // differs from its Tag; unlisted types are passed
                                                // over.
                                                switch (control5.GetType().ToString().Replace("System.Windows.Forms.", ""))
                                                {
                                                    case "TextBox":
                                                        if (TagStr != ((TextBox)control5).Text)
                                                        { return true; }//有不一樣的值
                                                        break;
                                                    case "ComboBox":
                                                        if (TagStr != ((ComboBox)control5).Text)
                                                        { return true; }//有不一樣的值
                                                        break;
                                                    case "NumericUpDown":
                                                        // Tag holds the decimal from SetControl2, so both
                                                        // sides render through decimal ToString before the
                                                        // string comparison.
                                                        if (TagStr != ((NumericUpDown)control5).Value.ToString())
                                                        { return true; }//有不一樣的值
                                                        break;
                                                    case "RichTextBox":
                                                        // RichTextBox compares the saved Tag with its
                                                        // current text, as the other text fields do.
                                                        if (TagStr != ((RichTextBox)control5).Text)
                                                        { return true; }//有不一樣的值
                                                        break;
                                                    case "ListBox":
                                                        // This is a reference comparison of the saved and
                                                        // current selected objects, not a comparison of
                                                        // their displayed text.
                                                        if (control5.Tag != ((ListBox)control5).SelectedItem)
                                                        { return true; }//有不一樣的值
                                                        break;
                                                    case "CheckBox":
                                                        // Compares the saved CheckState name with the
                                                        // current one, e.g. "Indeterminate" against
                                                        // "Checked" returns true.
                                                        if (control5.Tag.ToString() != ((CheckBox)control5).CheckState.ToString())
                                                        { return true; }//有不一樣的值
                                                        break;
                                                    case "RadioButton":
                                                        // Compares the saved "True" or "False" with the
                                                        // current Checked state rendered the same way.
                                                        if (control5.Tag.ToString() != ((RadioButton)control5).Checked.ToString())
                                                        { return true; }//有不一樣的值
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returned when no compared control differs, including a form with no TableLayoutPanel
            // among its direct children.
            return false;
        }
        /// <summary> 
        /// 設定Form中的每個TexBox等Table控制項的Tag為現有的Text(GroupBox樣式)
        /// </summary>
        /// <param name="SetForm">設定的表單</param>
        public static bool SetControl3(Form SetForm)
        {
            // Walks form → TableLayoutPanel → Panel → GroupBox → control. No TabControl is on this
            // path, so a GroupBox inside a tab page is not reached.
            foreach (Control control in SetForm.Controls)
            {
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TableLayoutPanel"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("Panel"))
                        {
                            foreach (Control control3 in control2.Controls)
                            {
                                // Only GroupBoxes directly inside the Panel are entered; other
                                // controls sitting directly in the Panel are not recorded.
                                if (control3.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("GroupBox"))
                                {
                                    // Only the GroupBox's direct children are visited, so a Panel
                                    // inside the GroupBox hides its controls from the snapshot.
                                    foreach (Control control5 in control3.Controls)
                                    {
                                        switch (control5.GetType().ToString().Replace("System.Windows.Forms.", ""))
                                        {
                                            case "TextBox":
                                                control5.Tag = ((TextBox)control5).Text;
                                                break;
                                            case "ComboBox":
                                                control5.Tag = ((ComboBox)control5).Text;
                                                break;
                                            case "NumericUpDown":
                                                // The decimal is saved unchanged; GetControl3
                                                // converts both sides to strings before comparing.
                                                control5.Tag = ((NumericUpDown)control5).Value;
                                                break;
                                            case "RichTextBox":
                                                control5.Tag = ((RichTextBox)control5).Text;
                                                break;
                                            case "ListBox":
                                                // The selected object is saved for the reference
                                                // comparison in GetControl3, and is null when no
                                                // item is selected.
                                                control5.Tag = ((ListBox)control5).SelectedItem;
                                                break;
                                            case "CheckBox":
                                                control5.Tag = ((CheckBox)control5).CheckState.ToString();
                                                break;
                                            case "RadioButton":
                                                control5.Tag = ((RadioButton)control5).Checked.ToString();
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Always returns true.
            return true;
        }
        /// <summary> 
        /// 自動取得Form中的Tage是否有與Text不相同(Table控制項 GroupBox樣式)
        /// </summary>
        /// <param name="GetForm">顯示表單</param>
        /// <returns>false:沒有改變/true:有改變</returns>
        public static bool GetControl3(Form GetForm)
        {
            // Mirrors the path of SetControl3, so the two calls should be paired on the same form.
            string TagStr = "";
            foreach (Control control in GetForm.Controls)
            {
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TableLayoutPanel"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("Panel"))
                        {
                            foreach (Control control3 in control2.Controls)
                            {
                                if (control3.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("GroupBox"))
                                {
                                    foreach (Control control5 in control3.Controls)
                                    {
                                        // Converting a null Tag to "" lets an unrecorded empty
                                        // text field pass as unchanged.
                                        if (control5.Tag == null)
                                        {
                                            TagStr = "";
                                        }
                                        else
                                        {
                                            TagStr = control5.Tag.ToString();
                                        }
                                        // Stops at the first mismatch; any types not listed in the
                                        // switch are ignored.
                                        switch (control5.GetType().ToString().Replace("System.Windows.Forms.", ""))
                                        {
                                            case "TextBox":
                                                if (TagStr != ((TextBox)control5).Text)
                                                { return true; }//有不一樣的值
                                                break;
                                            case "ComboBox":
                                                if (TagStr != ((ComboBox)control5).Text)
                                                { return true; }//有不一樣的值
                                                break;
                                            case "NumericUpDown":
                                                if (TagStr != ((NumericUpDown)control5).Value.ToString())
                                                { return true; }//有不一樣的值
                                                break;
                                            case "RichTextBox":
                                                // RichTextBox compares the saved Tag with its
                                                // current text, as the other text fields do.
                                                if (TagStr != ((RichTextBox)control5).Text)
                                                { return true; }//有不一樣的值
                                                break;
                                            case "ListBox":
                                                // Same reference comparison as GetControl: only the
                                                // very object saved by SetControl3 counts as
                                                // unchanged.
                                                if (control5.Tag != ((ListBox)control5).SelectedItem)
                                                { return true; }//有不一樣的值
                                                break;
                                            case "CheckBox":
                                                // Compares CheckState names as strings written by
                                                // SetControl3.
                                                if (control5.Tag.ToString() != ((CheckBox)control5).CheckState.ToString())
                                                { return true; }//有不一樣的值
                                                break;
                                            case "RadioButton":
                                                if (control5.Tag.ToString() != ((RadioButton)control5).Checked.ToString())
                                                { return true; }//有不一樣的值
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returned when every GroupBox child on the path matches its saved value.
            return false;
        }


       /// <summary> 
        /// 設定Form中的每個TexBox等控制項的Tag為現有的Text(GroupBox樣式)
        /// </summary>
        /// <param name="SetForm">設定的表單</param>
        public static bool SetControl4(Form SetForm)
        {
            // Looks only at GroupBoxes that are direct children of the form, then at their direct
            // children.
            foreach (Control control in SetForm.Controls)
            {
                // A GroupBox nested inside a Panel or a TabPage is not matched here, because only
                // the form's own Controls are searched.
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("GroupBox"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        switch (control2.GetType().ToString().Replace("System.Windows.Forms.", ""))
                        {
                            case "TextBox":
                                control2.Tag = ((TextBox)control2).Text;
                                break;
                            case "ComboBox":
                                control2.Tag = ((ComboBox)control2).Text;
                                break;
                            case "NumericUpDown":
                                // The decimal is saved as is; GetControl4 later converts both
                                // sides to strings before comparing.
                                control2.Tag = ((NumericUpDown)control2).Value;
                                break;
                            case "RichTextBox":
                                control2.Tag = ((RichTextBox)control2).Text;
                                break;
                            case "ListBox":
                                // The selected object reference is saved, or null when nothing is
                                // selected.
                                control2.Tag = ((ListBox)control2).SelectedItem;
                                break;
                            case "CheckBox":
                                control2.Tag = ((CheckBox)control2).CheckState.ToString();
                                break;
                            case "RadioButton":
                                control2.Tag = ((RadioButton)control2).Checked.ToString();
                                break;
                        }
                    }
                }
            }
            // Always returns true.
            return true;
        }
        /// <summary> 
        /// 自動取得Form中的Tage是否有與Text不相同(GroupBox樣式)
        /// </summary>
        /// <param name="GetForm">顯示表單</param>
        /// <returns>false:沒有改變/true:有改變</returns>
        public static bool GetControl4(Form GetForm)
        {
            // Walks the same path as SetControl4: direct GroupBoxes of the form, then their direct
            // children.
            string TagStr = "";
            foreach (Control control in GetForm.Controls)
            {
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("GroupBox"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        // A null Tag is read as "", so an unrecorded text field with Text "x"
                        // compares "" with "x" and returns true.
                        if (control2.Tag == null)
                        {
                            TagStr = "";
                        }
                        else
                        {
                            TagStr = control2.Tag.ToString();
                        }
                        // Returns as soon as one listed control differs from its saved value.
                        switch (control2.GetType().ToString().Replace("System.Windows.Forms.", ""))
                        {
                            case "TextBox":
                                if (TagStr != ((TextBox)control2).Text)
                                { return true; }//有不一樣的值
                                break;
                            case "ComboBox":
                                if (TagStr != ((ComboBox)control2).Text)
                                { return true; }//有不一樣的值
                                break;
                            case "NumericUpDown":
                                if (TagStr != ((NumericUpDown)control2).Value.ToString())
                                { return true; }//有不一樣的值
                                break;
                            case "RichTextBox":
                                // RichTextBox compares the saved Tag with its current text, as
                                // the other text fields do.
                                if (TagStr != ((RichTextBox)control2).Text)
                                { return true; }//有不一樣的值
                                break;
                            case "ListBox":
                                // The saved and current selections are compared as object
                                // references.
                                if (control2.Tag != ((ListBox)control2).SelectedItem)
                                { return true; }//有不一樣的值
                                break;
                            case "CheckBox":
                                // Compares CheckState names, e.g. a saved "Checked" against a
                                // current "Unchecked" returns true.
                                if (control2.Tag.ToString() != ((CheckBox)control2).CheckState.ToString())
                                { return true; }//有不一樣的值
                                break;
                            case "RadioButton":
                                if (control2.Tag.ToString() != ((RadioButton)control2).Checked.ToString())
                                { return true; }//有不一樣的值
                                break;
                        }
                    }
                }
            }
            // Returned when no GroupBox child differs from its Tag.
            return false;
        }




        /// <summary> 
        /// 設定Form中的每個TexBox等控制項的Tag為現有的Text(Panel樣式)
        /// </summary>
        /// <param name="SetForm">設定的表單</param>
        public static bool SetControl6(Form SetForm)
        {
            // Looks only at controls whose exact type name is "Panel". TableLayoutPanel and
            // FlowLayoutPanel derive from Panel but have other names, so they are not entered.
            foreach (Control control in SetForm.Controls)
            {
                // Only Panels that are direct children of the form are searched, and only one
                // level inside each.
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("Panel"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        switch (control2.GetType().ToString().Replace("System.Windows.Forms.", ""))
                        {
                            case "TextBox":
                                control2.Tag = ((TextBox)control2).Text;
                                break;
                            case "ComboBox":
                                control2.Tag = ((ComboBox)control2).Text;
                                break;
                            case "NumericUpDown":
                                // The decimal is saved unchanged; GetControl6 turns both sides
                                // into strings before comparing.
                                control2.Tag = ((NumericUpDown)control2).Value;
                                break;
                            case "RichTextBox":
                                control2.Tag = ((RichTextBox)control2).Text;
                                break;
                            case "ListBox":
                                // The selected object reference is saved for the reference
                                // comparison in GetControl6.
                                control2.Tag = ((ListBox)control2).SelectedItem;
                                break;
                            case "CheckBox":
                                control2.Tag = ((CheckBox)control2).CheckState.ToString();
                                break;
                            case "RadioButton":
                                control2.Tag = ((RadioButton)control2).Checked.ToString();
                                break;
                        }
                    }
                }
            }
            // Always returns true.
            return true;
        }
        /// <summary> 
        /// 自動取得Form中的Tage是否有與Text不相同(Panel樣式)
        /// </summary>
        /// <param name="GetForm">顯示表單</param>
        /// <returns>false:沒有改變/true:有改變</returns>
        public static bool GetControl6(Form GetForm)
        {
            // Walks the same path as SetControl6: direct Panels of the form and their direct
            // children.
            string TagStr = "";
            foreach (Control control in GetForm.Controls)
            {
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("Panel"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        // A null Tag is read as "", matching an empty text field.
                        if (control2.Tag == null)
                        {
                            TagStr = "";
                        }
                        else
                        {
                            TagStr = control2.Tag.ToString();
                        }
                        // Stops at the first mismatch; types not listed in the switch are not
                        // compared.
                        switch (control2.GetType().ToString().Replace("System.Windows.Forms.", ""))
                        {
                            case "TextBox":
                                if (TagStr != ((TextBox)control2).Text)
                                { return true; }//有不一樣的值
                                break;
                            case "ComboBox":
                                if (TagStr != ((ComboBox)control2).Text)
                                { return true; }//有不一樣的值
                                break;
                            case "NumericUpDown":
                                if (TagStr != ((NumericUpDown)control2).Value.ToString())
                                { return true; }//有不一樣的值
                                break;
                            case "RichTextBox":
                                // RichTextBox compares the saved Tag with its current text, as
                                // the other text fields do.
                                if (TagStr != ((RichTextBox)control2).Text)
                                { return true; }//有不一樣的值
                                break;
                            case "ListBox":
                                // Compares the saved and current selected objects by reference.
                                if (control2.Tag != ((ListBox)control2).SelectedItem)
                                { return true; }//有不一樣的值
                                break;
                            case "CheckBox":
                                // Compares the saved CheckState name with the current state name.
                                if (control2.Tag.ToString() != ((CheckBox)control2).CheckState.ToString())
                                { return true; }//有不一樣的值
                                break;
                            case "RadioButton":
                                if (control2.Tag.ToString() != ((RadioButton)control2).Checked.ToString())
                                { return true; }//有不一樣的值
                                break;
                        }
                    }
                }
            }
            // Returned when every listed control directly inside a direct Panel matches its Tag.
            return false;
        }

         /// <summary> 
        /// 自動取得Form中的Tage是否有與Text不相同(Form樣式)
        /// </summary>
        /// <param name="GetForm">顯示表單</param>
        /// <returns>false:沒有改變/true:有改變</returns>
        public static bool GetControl7(Form GetForm)
        {
            // The flattest walk: only the form's direct children are compared, so anything inside
            // a container is not examined. Although it is declared before SetControl7, SetControl7
            // must still run first to record the values.
            string TagStr = "";
            foreach (Control control2 in GetForm.Controls)
            {
                // A null Tag is read as "", so an empty top-level text field that was never
                // recorded counts as unchanged.
                if (control2.Tag == null)
                {
                    TagStr = "";
                }
                else
                {
                    TagStr = control2.Tag.ToString();
                }
                // The switch returns at the first top-level control that differs; containers such
                // as Panel or GroupBox fall through unexamined.
                switch (control2.GetType().ToString().Replace("System.Windows.Forms.", ""))
                {
                    case "TextBox":
                        if (TagStr != ((TextBox)control2).Text)
                        { return true; }//有不一樣的值
                        break;
                    case "ComboBox":
                        if (TagStr != ((ComboBox)control2).Text)
                        { return true; }//有不一樣的值
                        break;
                    case "NumericUpDown":
                        // Both sides render through decimal ToString, so a saved 0 and a current 0
                        // compare as "0" and "0".
                        if (TagStr != ((NumericUpDown)control2).Value.ToString())
                        { return true; }//有不一樣的值
                        break;
                    case "RichTextBox":
                        // RichTextBox compares the saved Tag with its current text, as the other
                        // text fields do.
                        if (TagStr != ((RichTextBox)control2).Text)
                        { return true; }//有不一樣的值
                        break;
                    case "ListBox":
                        // Compares the saved and current selected objects by reference, so only
                        // the same instance counts as unchanged.
                        if (control2.Tag != ((ListBox)control2).SelectedItem)
                        { return true; }//有不一樣的值
                        break;
                    case "CheckBox":
                        // Compares the saved CheckState name, such as "Unchecked", with the
                        // current one.
                        if (control2.Tag.ToString() != ((CheckBox)control2).CheckState.ToString())
                        { return true; }//有不一樣的值
                        break;
                    case "RadioButton":
                        if (control2.Tag.ToString() != ((RadioButton)control2).Checked.ToString())
                        { return true; }//有不一樣的值
                        break;
                }
            }
            // Returned when no top-level listed control differs from its Tag.
            return false;
        }
        /// <summary> 
        /// 設定Form中的每個TexBox等控制項的Tag為現有的Text(Form樣式)
        /// </summary>
        /// <param name="SetForm">設定的表單</param>
        public static bool SetControl7(Form SetForm)
        {
            // Records values for the form's direct children only; controls inside containers keep
            // their current Tag.
            foreach (Control control2 in SetForm.Controls)
            {
                switch (control2.GetType().ToString().Replace("System.Windows.Forms.", ""))
                {
                    case "TextBox":
                        control2.Tag = ((TextBox)control2).Text;
                        break;
                    case "ComboBox":
                        control2.Tag = ((ComboBox)control2).Text;
                        break;
                    case "NumericUpDown":
                        // The decimal is saved as is; GetControl7 converts both sides to strings
                        // before comparing.
                        control2.Tag = ((NumericUpDown)control2).Value;
                        break;
                    case "RichTextBox":
                        control2.Tag = ((RichTextBox)control2).Text;
                        break;
                    case "ListBox":
                        // The selected object reference is saved, or null when no item is
                        // selected.
                        control2.Tag = ((ListBox)control2).SelectedItem;
                        break;
                    case "CheckBox":
                        control2.Tag = ((CheckBox)control2).CheckState.ToString();
                        break;
                    case "RadioButton":
                        control2.Tag = ((RadioButton)control2).Checked.ToString();
                        break;
                }
            }
            // Always returns true.
            return true;
        }

        /// <summary> 
        /// 設定Form中的每個TexBox等控制項的Tag為現有的Text
        /// </summary>
        /// <param name="SetForm">設定的表單</param>
        public static bool SetControl9(Form SetForm)
        {
            // Follows the same TabControl → TabPage → child path as SetControl and records values
            // with the same mapping.
            foreach (Control control in SetForm.Controls)
            {
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabControl"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabPage"))
                        {
                            foreach (Control control3 in control2.Controls)
                            {
                                switch (control3.GetType().ToString().Replace("System.Windows.Forms.", ""))
                                {
                                    case "TextBox":
                                        control3.Tag = ((TextBox)control3).Text;
                                        break;
                                    case "ComboBox":
                                        control3.Tag = ((ComboBox)control3).Text;
                                        break;
                                    case "NumericUpDown":
                                        // The decimal is saved unchanged; GetControl9 turns both
                                        // sides into strings before comparing.
                                        control3.Tag = ((NumericUpDown)control3).Value;
                                        break;
                                    case "RichTextBox":
                                        control3.Tag = ((RichTextBox)control3).Text;
                                        break;
                                    case "ListBox":
                                        control3.Tag = ((ListBox)control3).SelectedItem;
                                        break;
                                    case "CheckBox":
                                        control3.Tag = ((CheckBox)control3).CheckState.ToString();
                                        break;
                                    case "RadioButton":
                                        control3.Tag = ((RadioButton)control3).Checked.ToString();
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // Always returns true.
            return true;
        }
        /// <summary> 
        /// 自動取得Form中的Tage是否有與Text不相同
        /// </summary>
        /// <param name="GetForm">顯示表單</param>
        /// <returns>false:沒有改變/true:有改變</returns>
        public static bool GetControl9(Form GetForm)
        {
            // Walks the same TabControl → TabPage → child path as SetControl9 and compares values
            // the same way GetControl does.
            string TagStr = "";
            foreach (Control control in GetForm.Controls)
            {
                if (control.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabControl"))
                {
                    foreach (Control control2 in control.Controls)
                    {
                        if (control2.GetType().ToString().Replace("System.Windows.Forms.", "").Equals("TabPage"))
                        {
                            foreach (Control control3 in control2.Controls)
                            {
                                // A null Tag becomes "", so an empty, unrecorded text field passes
                                // as unchanged.
                                if (control3.Tag == null)
                                {
                                    TagStr = "";
                                }
                                else
                                {
                                    TagStr = control3.Tag.ToString();
                                }
                                // Returns true at the first differing control on any tab page;
                                // later pages are not examined.
                                switch (control3.GetType().ToString().Replace("System.Windows.Forms.", ""))
                                {
                                    case "TextBox":
                                        if (TagStr != ((TextBox)control3).Text)
                                        { return true; }//有不一樣的值
                                        break;
                                    case "ComboBox":
                                        if (TagStr != ((ComboBox)control3).Text)
                                        { return true; }//有不一樣的值
                                        break;
                                    case "NumericUpDown":
                                        if (TagStr != ((NumericUpDown)control3).Value.ToString())
                                        { return true; }//有不一樣的值
                                        break;
                                    case "RichTextBox":
                                        // RichTextBox compares the saved Tag with its current
                                        // text, as the other text fields do.
                                        if (TagStr != ((RichTextBox)control3).Text)
                                        { return true; }//有不一樣的值
                                        break;
                                    case "ListBox":
                                        // Compares the saved and current selected objects by
                                        // reference.
                                        if (control3.Tag != ((ListBox)control3).SelectedItem)
                                        { return true; }//有不一樣的值
                                        break;
                                    case "CheckBox":
                                        // Compares CheckState names as written by SetControl9.
                                        if (control3.Tag.ToString() != ((CheckBox)control3).CheckState.ToString())
                                        { return true; }//有不一樣的值
                                        break;
                                    case "RadioButton":
                                        if (control3.Tag.ToString() != ((RadioButton)control3).Checked.ToString())
                                        { return true; }//有不一樣的值
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // Returned when every listed control on every tab page matches its saved value, or
            // when the form has no TabControl among its direct children.
            return false;
        }

    }
}
