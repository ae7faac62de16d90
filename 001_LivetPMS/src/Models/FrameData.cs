/*
 * Holds one frame's settings as a bindable model and packs them into a fixed-size binary record.
 * Each property setter ignores a value equal to the current one; otherwise it stores the value and
 * raises a change notification through the Livet NotificationObject base, so bound views refresh
 * only on real changes. Clone copies every property into a new instance. ToBinary fills the nested
 * FrameBin layout for marshalling.
 */
using System;
using System.Runtime.InteropServices;
using Livet;

namespace LivetPMS.Models
{
	public class FrameData : NotificationObject, ICloneable
	{
		/// <summary>
		/// CustomFrameFrom is assigned by reference, not copied, so the clone and the original
		/// share the same array elements.
		/// </summary>
		public object Clone()
		{
			return new FrameData
			{
				FrameCode = FrameCode,
				FrameManagementCode = FrameManagementCode,
				FrameType = FrameType,
				FrameShape = FrameShape,
				FrameSizeY = FrameSizeY,
				FrameSizeX = FrameSizeX,
				FrameOffsetY = FrameOffsetY,
				FrameOffsetX = FrameOffsetX,
				bPossession = bPossession,
				CustomFrameName = CustomFrameName,
				CustomFrameType = CustomFrameType,
				CustomFrameFrom = CustomFrameFrom
			};
		}

		public string FrameCode
		{
			get => _FrameCode;
			set
			{
				// The early return means setting the same value again raises no PropertyChanged
				// event.
				if (_FrameCode == value)
				{
					return;
				}

				_FrameCode = value;
				RaisePropertyChanged("FrameCode");
			}
		}

		public short FrameManagementCode
		{
			get => _FrameManagementCode;
			set
			{
				if (_FrameManagementCode == value)
				{
					return;
				}

				_FrameManagementCode = value;
				RaisePropertyChanged("FrameManagementCode");
			}
		}

		public short FrameType
		{
			get => _FrameType;
			set
			{
				if (_FrameType == value)
				{
					return;
				}

				_FrameType = value;
				RaisePropertyChanged("FrameType");
			}
		}

		public short FrameShape
		{
			get => _FrameShape;
			set
			{
				if (_FrameShape == value)
				{
					return;
				}

				_FrameShape = value;
				RaisePropertyChanged("FrameShape");
			}
		}

		public short FrameSizeY
		{
			get => _FrameSizeY;
			set
			{
				if (_FrameSizeY == value)
				{
					return;
				}

				_FrameSizeY = value;
				RaisePropertyChanged("FrameSizeY");
			}
		}

		public short FrameSizeX
		{
			get => _FrameSixeX;
			set
			{
				if (_FrameSixeX == value)
				{
					return;
				}

				_FrameSixeX = value;
				RaisePropertyChanged("FrameSizeX");
			}
		}

		public short FrameOffsetY
		{
			get => _FrameOffsetY;
			set
			{
				if (_FrameOffsetY == value)
				{
					return;
				}

				_FrameOffsetY = value;
				RaisePropertyChanged("FrameOffsetY");
			}
		}

		public short FrameOffsetX
		{
			get => _FrameOffsetX;
			set
			{
				if (_FrameOffsetX == value)
				{
					return;
				}

				_FrameOffsetX = value;
				RaisePropertyChanged("FrameOffsetX");
			}
		}

		public bool bPossession
		{
			get => _bPossession;
			set
			{
				if (_bPossession == value)
				{
					return;
				}

				_bPossession = value;
				RaisePropertyChanged("bPossession");
			}
		}

		public string CustomFrameName
		{
			get => _CustomFrameName;
			set
			{
				if (_CustomFrameName == value)
				{
					return;
				}

				_CustomFrameName = value;
				RaisePropertyChanged("CustomFrameName");
			}
		}

		public short CustomFrameType
		{
			get => _CustomFrameType;
			set
			{
				if (_CustomFrameType == value)
				{
					return;
				}

				_CustomFrameType = value;
				RaisePropertyChanged("CustomFrameType");
			}
		}

		public short[] CustomFrameFrom
		{
			get => _CustomFrameFrom;
			set
			{
				// Arrays compare by reference here, so assigning a new array with equal contents
				// still notifies. Changing elements of the current array raises nothing.
				if (_CustomFrameFrom == value)
				{
					return;
				}

				_CustomFrameFrom = value;
				RaisePropertyChanged("CustomFrameFrom");
			}
		}

		/// <summary>
		/// Fills the frame fields of a FrameBin and returns it boxed; bNoUse and CustomFrame stay
		/// at their defaults. FrameCode is written one char per byte, keeping only the low eight
		/// bits and stopping at 32 bytes. A shorter code leaves trailing zeros: "AB" gives 65, 66
		/// and then 30 zero bytes.
		/// </summary>
		public object ToBinary()
		{
			var frameBin = new FrameBin
			{
				FrameManagementCode = FrameManagementCode,
				sFrameType = FrameType,
				sFrameShape = FrameShape,
				sFrameSizeY = FrameSizeY,
				sFrameSizeX = FrameSizeX,
				sFrameOffsetY = FrameOffsetY,
				sFrameOffsetX = FrameOffsetX,
				bFrameCode = new byte[32]
			};
			if (FrameCode != null)
			{
				for (var i = 0; i < FrameCode.Length; i++)
				{
					if (frameBin.bFrameCode.Length == i)
					{
						break;
					}

					frameBin.bFrameCode[i] = (byte)FrameCode[i];
				}
			}

			return frameBin;
		}

		/// <summary>
		/// Any nonzero management code, positive or negative, counts as built in; only zero does
		/// not.
		/// </summary>
		public bool IsBuiltin => FrameManagementCode != 0;

		/// <summary>
		/// Starts as ten zeros, matching the ten-element wCustomFrameFrom field of CustomFrameBin.
		/// </summary>
		private short[] _CustomFrameFrom = new short[10];

		private string _CustomFrameName;

		private short _CustomFrameType;

		private string _FrameCode;

		private short _FrameManagementCode;

		private short _FrameOffsetX;

		private short _FrameOffsetY;

		private short _FrameShape;

		private short _FrameSixeX;

		private short _FrameSizeY;

		private short _FrameType;

		private bool _bPossession;

		/// <summary>
		/// With Pack = 1 the fields lie back to back with no padding: 10 + 20 + 2 + 32 = 64 bytes.
		/// </summary>
		[Serializable]
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct CustomFrameBin
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
			public byte[] bCustomFrameName;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
			public short[] wCustomFrameFrom;
			[MarshalAs(UnmanagedType.I2)]
			public short wCustomFrameType;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] bNoUse;
		}

		/// <summary>
		/// Packed sequentially with no padding: 32 code bytes, seven shorts (14 bytes) and 18
		/// unused bytes make 64. The 64-byte CustomFrameBin follows, for 128 bytes in all.
		/// </summary>
		[Serializable]
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct FrameBin
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] bFrameCode;
			[MarshalAs(UnmanagedType.I2)]
			public short FrameManagementCode;
			[MarshalAs(UnmanagedType.I2)]
			public short sFrameType;
			[MarshalAs(UnmanagedType.I2)]
			public short sFrameShape;
			[MarshalAs(UnmanagedType.I2)]
			public short sFrameSizeY;
			[MarshalAs(UnmanagedType.I2)]
			public short sFrameSizeX;
			[MarshalAs(UnmanagedType.I2)]
			public short sFrameOffsetY;
			[MarshalAs(UnmanagedType.I2)]
			public short sFrameOffsetX;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
			public byte[] bNoUse;
			[MarshalAs(UnmanagedType.Struct)]
			public CustomFrameBin CustomFrame;
		}
	}
}
