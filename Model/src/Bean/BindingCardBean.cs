/*
 * Derives from bindingcard and adds only an empty constructor, so it exposes exactly the base
 * members; SerializableAttribute is not inherited, so without the attribute here this subclass
 * would not be serializable.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 绑卡
    /// </summary>
    [Serializable]
    public partial class BindingCardBean : bindingcard
    {
        public BindingCardBean()
        {

        }
    }
}
