/*
 * Holds one thread colour as eight XML-serialized properties, each stored in a backing field whose
 * setter ignores an equal value and otherwise raises PropertyChanged under the property's own
 * name. Views and lists binding to an entry therefore refresh only on real changes. Clone builds a
 * separate entry with the same values, so a copy can be edited without touching the source.
 */
using System;
using System.Xml.Serialization;
using Livet;

namespace LivetPMS.Models
{
    /// <summary>
    /// One thread colour: a user thread (list 1) or a maker thread (list 5, or ADDIN\thl_*.xml).
    /// Stored as XML attributes like Fabric and SubMaterial.
    /// </summary>
    public class ThreadData : NotificationObject, ICloneable
    {
        private ushort _RegisterCode;
        /// <summary>
        /// Register code of the entry; 0 means none yet.
        /// </summary>
        [XmlAttribute]
        public ushort RegisterCode
        {
            get { return _RegisterCode; }
            set
            {
                // An equal value returns before the event, so re-assigning the same value does not
                // make bindings refresh.
                if (_RegisterCode == value) return;
                _RegisterCode = value;
                RaisePropertyChanged("RegisterCode");
            }
        }

        /// <summary>
        /// The low three bytes are red, green and blue: 0xFF102030 is opaque with red 0x10, green
        /// 0x20 and blue 0x30, the bytes DesignEditVM shifts out for its brush.
        /// </summary>
        private uint _Color;
        /// <summary>
        /// ARGB colour; an alpha byte of 0 means no colour is set.
        /// </summary>
        [XmlAttribute]
        public uint Color
        {
            get { return _Color; }
            set
            {
                if (_Color == value) return;
                _Color = value;
                RaisePropertyChanged("Color");
            }
        }

        private ushort _MakerCode;
        /// <summary>
        /// Thread maker; 65535 for the built-in (original) threads.
        /// </summary>
        [XmlAttribute]
        public ushort MakerCode
        {
            get { return _MakerCode; }
            set
            {
                if (_MakerCode == value) return;
                _MakerCode = value;
                RaisePropertyChanged("MakerCode");
            }
        }

        /// <summary>
        /// Together with MakerCode this identifies a thread: DesignEditVM finds a design file's
        /// thread again by this pair.
        /// </summary>
        private ushort _ThreadNumber;
        [XmlAttribute]
        public ushort ThreadNumber
        {
            get { return _ThreadNumber; }
            set
            {
                if (_ThreadNumber == value) return;
                _ThreadNumber = value;
                RaisePropertyChanged("ThreadNumber");
            }
        }

        /// <summary>
        /// Text fields start as empty strings rather than null, and the setter compares them by
        /// value, so only a different text raises a change.
        /// </summary>
        private string _FactoryCode = "";
        [XmlAttribute]
        public string FactoryCode
        {
            get { return _FactoryCode; }
            set
            {
                if (_FactoryCode == value) return;
                _FactoryCode = value;
                RaisePropertyChanged("FactoryCode");
            }
        }

        private string _DetailName = "";
        /// <summary>
        /// Name of the thread series the entry belongs to.
        /// </summary>
        [XmlAttribute]
        public string DetailName
        {
            get { return _DetailName; }
            set
            {
                if (_DetailName == value) return;
                _DetailName = value;
                RaisePropertyChanged("DetailName");
            }
        }

        private string _FreeName = "";
        [XmlAttribute]
        public string FreeName
        {
            get { return _FreeName; }
            set
            {
                if (_FreeName == value) return;
                _FreeName = value;
                RaisePropertyChanged("FreeName");
            }
        }

        private bool _bPossession;
        [XmlAttribute]
        public bool bPossession
        {
            get { return _bPossession; }
            set
            {
                if (_bPossession == value) return;
                _bPossession = value;
                RaisePropertyChanged("bPossession");
            }
        }

        /// <summary>
        /// All eight values are numbers, a bool or immutable strings, so the copy shares nothing
        /// the source could change. Its setters raise PropertyChanged while the initializer runs,
        /// but nothing can be subscribed to the new object yet.
        /// </summary>
        public object Clone()
        {
            return new ThreadData
            {
                RegisterCode = RegisterCode,
                Color = Color,
                MakerCode = MakerCode,
                ThreadNumber = ThreadNumber,
                FactoryCode = FactoryCode,
                DetailName = DetailName,
                FreeName = FreeName,
                bPossession = bPossession,
            };
        }
    }
}
