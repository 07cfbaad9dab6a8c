/*
 * Pairs one baby with one family object in a single holder; unlike most of the beans it is not
 * marked Serializable.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 宝宝及家庭成员（数据导入）
    /// </summary>
    public class BabyFamilyBean
    {
        private baby _Baby;
        /// <summary>
        /// 宝宝
        /// </summary>
        public baby Baby
        {
            get { return _Baby; }
            set { _Baby = value; }
        }

        private family _Family;
        /// <summary>
        /// 家庭成员
        /// </summary>
        public family Family
        {
            get { return _Family; }
            set { _Family = value; }
        }

        /// <summary>
        /// Both parts are created here, so a new instance never returns null for Baby or Family
        /// unless a caller assigns null later.
        /// </summary>
        public BabyFamilyBean()
        {
            _Baby = new baby();
            _Family = new family();
        }
    }
}
