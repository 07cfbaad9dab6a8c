/*
 * Serializable classroom record: name, floor area, a free-text disposal field, features and the
 * organization it belongs to.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 教室
    /// </summary>
    [Serializable]
    public class classroom
    {
        private String _id;
        /// <summary>
        /// ID
        /// </summary>
        public String id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        /// <summary>
        /// 名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// area is a double with no unit or range enforced; it starts at 0.
        /// </summary>
        private double _area;
        /// <summary>
        /// 面积
        /// </summary>
        public double area
        {
            get { return _area; }
            set { _area = value; }
        }

        /// <summary>
        /// disposal has no documentation comment; it is a plain string, null until set.
        /// </summary>
        private string _disposal;

        public string disposal
        {
            get { return _disposal; }
            set { _disposal = value; }
        }

        private string _feature;
        /// <summary>
        /// 特点
        /// </summary>
        public string feature
        {
            get { return _feature; }
            set { _feature = value; }
        }

        /// <summary>
        /// As in most entities here, the organization id is exposed as Organ_id with a capital O.
        /// </summary>
        private string _organ_id;

        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }
        public classroom() { }
    }

}
