/*
 * Holds one journal action as a bindable object, with scalar fields and two byte blobs. Each
 * notifying setter raises a property-change notification through the privately stored handler, so
 * bound views refresh. ID, ModuleId, UserInitials and LastModifiedDate are plain auto-properties
 * that raise nothing, and they are set in bulk through SetPrivateProperties, UpdateNoahActionModel
 * or the constructor. ManufacturerId is worked out on each read by parsing two length-prefixed
 * fields out of PrivateData. Validation through IDataErrorInfo reports no column errors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;

namespace Privevex.Noah.JournalModule.Business
{
    public class NoahAction : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Backing delegate for the PropertyChanged event; the explicit add and remove accessors
        /// combine into it, and OnPropertyChanged reads it.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copied to a local first so that a handler removed on another thread between the null
            // check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Properties

        private string _description;
        private short _deviceType;
        private short _dataTypeCode;
        private short _formatCodeStd;
        private short _formatCodePriv;
        private DateTime _actionGroup;
        private int[] _referencedActions;
        private byte[] _privateData;
        private byte[] _publicData;
        private string _Error;
        private bool _isArchived;

        private DateTime _createDate;

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _propertyChanged += value; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _propertyChanged -= value; }
        }

        public int ID  { get; set; }

        /// <summary>
        /// Raises its notification on every assignment, even when the same value is assigned again.
        /// </summary>
        public DateTime CreateDate
        { 
            get { return _createDate; }
            set 
            {
                _createDate = value;
                OnPropertyChanged("CreateDate");
            }
        }

        public int ModuleId { get; set; }

        public string UserInitials { get; set; }

        public DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// Worked out on each read and never stored, so it follows whatever PrivateData currently
        /// holds; any parse failure gives 0.
        /// </summary>
        public int ManufacturerId
        {
            get
            {
                // Fewer than four bytes cannot hold the two lengths, the layout byte and any text,
                // so 0 is returned without parsing.
                if (PrivateData == null || PrivateData.Length < 4)
                {
                    return 0;
                }

                Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");

                try
                {
                    // Byte 0 gives the first field's length, and byte 2 picks where it starts:
                    // offset 3 when that byte is 15, otherwise offset 4.
                    string field1 = PrivateData[2] == 15 ? latin1.GetString(PrivateData, 3, PrivateData[0]) : 
                                                           latin1.GetString(PrivateData, 4, PrivateData[0]);

                    // Byte 1 gives the second field's length; it starts one byte past the end of
                    // the first field, at byte 0 plus 4 or plus 5. For example, {2, 3, 15, '1',
                    // '2', x, '3', '4', '5'} yields "12" and "345".
                    string field2 = PrivateData[2] == 15 ? latin1.GetString(PrivateData, PrivateData[0] + 4, PrivateData[1]) : 
                                                           latin1.GetString(PrivateData, PrivateData[0] + 5, PrivateData[1]);

                    // The two fields are joined before parsing, so the example gives 12345;
                    // non-digit text, a value past Int32 range or lengths running past the array
                    // all throw and fall to the catch.
                    return System.Convert.ToInt32(field1 + field2);
                }
                catch
                {
                    // fast fail for invalid manufacturerId
                }

                // Reached only after an exception, giving the same 0 as data that is too short.
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPrivateProperties(int id, int moduleid, string userinitials)
        {
            ID = id;
            ModuleId = moduleid;
            UserInitials = userinitials;
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        public short DeviceType
        {
            get { return _deviceType; }
            set
            {
                _deviceType = value;
                OnPropertyChanged("DeviceType");
            }
        }

        public short DataTypeCode
        {
            get { return _dataTypeCode; }
            set
            {
                _dataTypeCode = value;
                OnPropertyChanged("DataTypeCode");
            }
        }

        public short FormatCodeStd
        {
            get { return _formatCodeStd; }
            set
            {
                _formatCodeStd = value;
                OnPropertyChanged("FormatCodeStd");
            }
        }

        public short FormatCodePriv
        {
            get { return _formatCodePriv; }
            set
            {
                _formatCodePriv = value;
                OnPropertyChanged("FormatCodePriv");
            }
        }

        public DateTime ActionGroup
        {
            get { return _actionGroup; }
            set
            {
                _actionGroup = value;
                OnPropertyChanged("ActionGroup");
            }
        }

        public int[] ReferencedActions
        {
            get { return _referencedActions; }
            set
            {
                _referencedActions = value;
                OnPropertyChanged("ReferencedActions");
            }
        }

        public byte[] PrivateData
        {
            get { return _privateData; }
            set
            {
                _privateData = value;
                OnPropertyChanged("PrivateData");
            }
        }

        public byte[] PublicData
        {
            get { return _publicData; }
            set
            {
                _publicData = value;
                OnPropertyChanged("PublicData");
            }
        }

        public bool IsArchived
        {
            get { return _isArchived; }
            set
            {
                _isArchived = value;
                OnPropertyChanged("IsArchived");
            }
        }

        /// <summary>
        /// Shaped as an event handler so it can be subscribed to another object's PropertyChanged;
        /// sender and args are ignored, and a PublicData change is reported so bindings refresh
        /// without the property being reassigned.
        /// </summary>
        public void PublicBlobChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged("PublicData");
        }

        /// <summary>
        /// Same forwarding as PublicBlobChanged, but reports PrivateData, which also lets bindings
        /// to ManufacturerId re-read through it.
        /// </summary>
        public void PrivateBlobChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged("PrivateData");
        }

        private ReadOnlyCollection<NoahAction> _archivedactions;
        public ReadOnlyCollection<NoahAction> ArchivedActions
        {
            get { return _archivedactions; }
            set
            {
                // Unlike the other setters, this one notifies only when a different collection
                // reference is assigned.
                if (_archivedactions != value)
                {
                    _archivedactions = value;
                    OnPropertyChanged("ArchivedActions");
                }
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoahAction()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateNoahActionModel(int id, DateTime createdate, int moduleid, string userinitials, DateTime lastModifiedDate)
        {
            ID = id;
            CreateDate = createdate;
            ModuleId = moduleid;
            UserInitials = userinitials;
            LastModifiedDate = lastModifiedDate;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoahAction(int id, DateTime createdate, int moduleid, string userinitials)
        {
            ID = id;
            CreateDate = createdate;
            ModuleId = moduleid;
            UserInitials = userinitials;
        }

        /// <summary>
        /// Returns an empty string for every column, which IDataErrorInfo consumers treat as no
        /// error.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return "";
            }
        }

        public string Error
        {
            get { return _Error; }
            // The private setter keeps the error text read-only to binding code.
            private set
            { _Error = value; }
        }

        /// <summary>
        /// Plain lists with no change notification, so replacing or editing them does not update
        /// bindings.
        /// </summary>
        public List<string> AttachedFilenamesForPrinting { get; set; }

        public List<string> AttachedFilenamesForSearch { get; set; }
    }
}
