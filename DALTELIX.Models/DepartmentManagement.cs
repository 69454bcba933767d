/*
 * Holds a serializable department record whose properties each wrap a private field, with no
 * checks on the values stored.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// With [Serializable], the private fields below make up the serialized form, so renaming or
    /// retyping a field changes that form.
    /// </summary>
    [Serializable()]
    public class DepartmentManagement
    {
        /// <summary>
        /// Unlike most models here, these string fields have no initializer, so they read as null
        /// until set, and the date starts at DateTime.MinValue.
        /// </summary>
        private int id;
        private string departmentName;
        private string departmentDescription;
        private string limits;
        private DateTime departmentaddDate;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string DepartmentName
        {
            get { return departmentName; }
            set { departmentName = value; }
        }
        public string Limits
        {
            get { return limits; }
            set { limits = value; }
        }
        public string DepartmentDescription
        {
            get { return departmentDescription; }
            set { departmentDescription = value; }
        }
        public DateTime DepartmentaddDate
        {
            get { return departmentaddDate; }
            set { departmentaddDate = value; }
        }
    }
}
