/*
 * Holds one radio record as a plain mutable data object. Eight private fields are each exposed by
 * a get/set property with no checks. The object is filled either field by field after the
 * parameterless constructor, or all at once by the full constructor.
 */
namespace TorneRen.Models
{
    /// <summary>
    /// Runtime serialization of this class works on its private fields, so renaming or retyping
    /// them changes the serialized form.
    /// </summary>
    [System.Serializable]
    public class Radio
    {
        #region Private fields

        private int id;

        /// <summary>
        /// The string fields start empty rather than null, but the constructor and setters store
        /// any value as given, so null can still end up here.
        /// </summary>
        private string name = string.Empty;

        private int radiotype;

        private string path = string.Empty;

        private int hits;

        /// <summary>
        /// Stays at DateTime.MinValue when the parameterless constructor is used and Date is never
        /// set.
        /// </summary>
        private System.DateTime date;

        private int error;

        private string leibie = string.Empty;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Leaves every field at its default: zero for the ints, empty strings, and
        /// DateTime.MinValue.
        /// </summary>
        public Radio()
        {
        }

        /// <summary>
        /// Copies each argument straight into its field with no validation. Four arguments are
        /// ints, so swapping any of them still compiles without warning.
        /// </summary>
        public Radio(int id, string name, int radiotype, string path, int hits, System.DateTime date, int error, string leibie)
        {
            this.id = id;
            this.name = name;
            this.radiotype = radiotype;
            this.path = path;
            this.hits = hits;
            this.date = date;
            this.error = error;
            this.leibie = leibie;
        }

        #endregion

        #region Public Properties

        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public int Radiotype
        {
            get
            {
                return this.radiotype;
            }
            set
            {
                this.radiotype = value;
            }
        }

        /// <summary>
        /// Stored exactly as given; nothing here checks its format.
        /// </summary>
        public string Path
        {
            get
            {
                return this.path;
            }
            set
            {
                this.path = value;
            }
        }

        /// <summary>
        /// The class never changes Hits or Error itself; only callers set them.
        /// </summary>
        public int Hits
        {
            get
            {
                return this.hits;
            }
            set
            {
                this.hits = value;
            }
        }

        public System.DateTime Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        public int Error
        {
            get
            {
                return this.error;
            }
            set
            {
                this.error = value;
            }
        }

        public string Leibie
        {
            get
            {
                return this.leibie;
            }
            set
            {
                this.leibie = value;
            }
        }

        #endregion
    }
}
