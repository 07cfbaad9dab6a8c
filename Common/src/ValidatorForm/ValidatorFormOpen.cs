using System;
using System.Windows.Forms;

namespace Common.ValidatorForm
{
    /// <summary>
    /// 窗体是否已打开
    /// </summary>
    public class ValidatorFormOpen
    {
        /// <summary>
        /// 没有 Name 为 name 的已打开窗体时返回 true（可以打开）
        /// </summary>
        public static bool isOpenForm(string name)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == name)
                    return false;
            }
            return true;
        }
    }
}
