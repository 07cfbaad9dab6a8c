/*
 * Pairs a value with display text for list controls. ToString returns Text, so any control that
 * shows items by ToString displays the text.
 */
using System;

namespace Common.ComboBoxItem
{
    /// <summary>
    /// 下拉框、列表框的项（值和显示文本）
    /// </summary>
    public class ListItem
    {
        public ListItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; set; }

        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
