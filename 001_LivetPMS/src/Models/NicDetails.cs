/*
 * Carries the details of one network adapter for display. Each detail is a bindable string
 * property that raises a change notification only when its text changes. Speed, byte counts and
 * address lists are stored as already formatted text, so whoever fills the object decides their
 * format, and nothing here parses them.
 */
using Livet;

namespace LivetPMS.Models
{
	public class NicDetails : NotificationObject
	{
		private string _NicName;

		public string NicName
		{
			get
			{ return _NicName; }
			set
			{
				// The comparison is ordinal string equality, so a value that differs only in case
				// or spacing still counts as a change.
				if (_NicName == value)
					return;
				_NicName = value;
				RaisePropertyChanged();
			}
		}

		private string _Description;

		public string Description
		{
			get
			{ return _Description; }
			set
			{
				if (_Description == value)
					return;
				_Description = value;
				RaisePropertyChanged();
			}
		}

		private string _NetworkInterfaceType;

		public string NetworkInterfaceType
		{
			get
			{ return _NetworkInterfaceType; }
			set
			{
				if (_NetworkInterfaceType == value)
					return;
				_NetworkInterfaceType = value;
				RaisePropertyChanged();
			}
		}

		private string _Speed;

		public string Speed
		{
			get
			{ return _Speed; }
			set
			{
				if (_Speed == value)
					return;
				_Speed = value;
				RaisePropertyChanged();
			}
		}

		private string _MacAddress;

		public string MacAddress
		{
			get
			{ return _MacAddress; }
			set
			{
				if (_MacAddress == value)
					return;
				_MacAddress = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Byte counts are held as text, so comparing or summing them needs parsing by the caller.
		/// </summary>
		private string _BytesSent;

		public string BytesSent
		{
			get
			{ return _BytesSent; }
			set
			{
				if (_BytesSent == value)
					return;
				_BytesSent = value;
				RaisePropertyChanged();
			}
		}

		private string _BytesReceived;

		public string BytesReceived
		{
			get
			{ return _BytesReceived; }
			set
			{
				if (_BytesReceived == value)
					return;
				_BytesReceived = value;
				RaisePropertyChanged();
			}
		}

		private string _IPAddress;

		public string IPAddress
		{
			get
			{ return _IPAddress; }
			set
			{
				if (_IPAddress == value)
					return;
				_IPAddress = value;
				RaisePropertyChanged();
			}
		}

		private string _IPv4Mask;

		/// <summary>
		/// Reads and writes the _IPv4Mask field.
		/// </summary>
		public string IPMask
		{
			get
			{ return _IPv4Mask; }
			set
			{
				if (_IPv4Mask == value)
					return;
				_IPv4Mask = value;
				RaisePropertyChanged();
			}
		}

		private string _DnsAddresses;


		/// <summary>
		/// Several DNS servers have to share this one string, in whatever joined form the caller
		/// chooses.
		/// </summary>
		public string DnsAddresses
		{
			get
			{ return _DnsAddresses; }
			set
			{
				if (_DnsAddresses == value)
					return;
				_DnsAddresses = value;
				RaisePropertyChanged();
			}
		}

		private string _DhcpServerAddresses;

		public string DhcpServerAddresses
		{
			get
			{ return _DhcpServerAddresses; }
			set
			{
				if (_DhcpServerAddresses == value)
					return;
				_DhcpServerAddresses = value;
				RaisePropertyChanged();
			}
		}


		private string _GatewayAddresses;

		public string GatewayAddresses
		{
			get
			{ return _GatewayAddresses; }
			set
			{
				if (_GatewayAddresses == value)
					return;
				_GatewayAddresses = value;
				RaisePropertyChanged();
			}
		}


		private string _WinsServersAddresses;

		public string WinsServersAddresses
		{
			get
			{ return _WinsServersAddresses; }
			set
			{
				if (_WinsServersAddresses == value)
					return;
				_WinsServersAddresses = value;
				RaisePropertyChanged();
			}
		}
	}
}
