/*
 * Loads and saves the application's lists as XML under the common application data folder, and
 * reads or writes a certification file there. An integer Mode picks both the file and the item
 * type: 1 threads, 2 frames, 3 fabrics, 4 work instructions, 5 all-maker threads, 6 reports, 7
 * sub-materials, 8 report ticks. Deserialize returns a DispatcherCollection, which Serialize
 * expects back; on disk both use a plain ObservableCollection through one cached serializer per
 * type. CreateMakerThreadDataBase reads extra thread lists from the ADDIN folder beside the
 * executable, and the certification methods move values between APP-MODEL.bin and the application
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using System.Collections;
using Livet;

namespace LivetPMS.Models
{
	// 目的   ： PMSで使用する構造体配列をシリアライズする
	public static class SerializeClass
	{
		/// <summary>
		/// Creating the folder first lets later file opens under it succeed on a first run;
		/// CreateDirectory also creates every missing parent folder on the path.
		/// </summary>
		public static void SafeCreateDirectory(string path)
		{
			if (!System.IO.Directory.Exists(path))
			{
				System.IO.Directory.CreateDirectory(path);
			}
		}

		// A serializer built with extra types is not cached by the framework and each one loads
		// an assembly of its own, so each list type's serializer is built once and kept here.
		private static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

		/// <summary>
		/// The cache is keyed by TargetType alone, so the adapter types given on the first call for
		/// a type are the ones used afterwards. Modes 1 and 5 both map to
		/// ObservableCollection&lt;ThreadData&gt; and share one serializer.
		/// </summary>
		private static XmlSerializer CreateSerializer(Type TargetType, Type[] AdapterType)
		{
			XmlSerializer serializer;
			if (!serializers.TryGetValue(TargetType, out serializer))
			{
				serializer = new XmlSerializer(TargetType, AdapterType);
				serializers[TargetType] = serializer;
			}
			return serializer;
		}

		/// <summary>
		/// Returns the stored list for Mode as a DispatcherCollection tied to the UI dispatcher.
		/// The list is empty when the file is new, empty, or not readable as XML of the expected
		/// type. Callers cast the result back to the collection type their mode implies.
		/// </summary>
		public static object Deserialize(int Mode)
		{
			object CreateArray = null;
			Type TargetType = typeof(Array);
			Type[] AdapterType = new Type[] { typeof(Array) };
			// CommonApplicationData is shared by all users of the machine, so every user reads and
			// writes the same list files.
			string DirectoryPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			DirectoryPath += @"\HappyJapan\PMS\DataBase";
			SafeCreateDirectory(DirectoryPath);

			if (Mode == 1)
			{
				DirectoryPath += @"\ThreadList.xml";
				TargetType = typeof(ObservableCollection<ThreadData>);
				AdapterType = new Type[] { typeof(ThreadData) };
				CreateArray = new ObservableCollection<ThreadData>();
			}
			else if (Mode == 2)
			{
				DirectoryPath += @"\FrameList.xml";
				TargetType = typeof(ObservableCollection<FrameData>);
				AdapterType = new Type[] { typeof(FrameData) };
				CreateArray = new ObservableCollection<FrameData>();
			}
			else if (Mode == 3)
			{
				DirectoryPath += @"\FabricList.xml";
				TargetType = typeof(ObservableCollection<Fabric>);
				AdapterType = new Type[] { typeof(Fabric) };
				CreateArray = new ObservableCollection<Fabric>();
			}
			else if (Mode == 4)
			{
				DirectoryPath += @"\WorkInstructionList.xml";
				TargetType = typeof(ObservableCollection<WorkInstruction>);
				AdapterType = new Type[] { typeof(WorkInstruction) };
				CreateArray = new ObservableCollection<WorkInstruction>();
			}
			else if (Mode == 5)
			{
				DirectoryPath += @"\AllMakerThreadDataList.xml";
				TargetType = typeof(ObservableCollection<ThreadData>);
				AdapterType = new Type[] { typeof(ThreadData) };
				CreateArray = new ObservableCollection<ThreadData>();
			}
			else if (Mode == 6)
			{
				DirectoryPath += @"\ReportList.xml";
				TargetType = typeof(ObservableCollection<Report>);
				AdapterType = new Type[] { typeof(Report) };
				CreateArray = new ObservableCollection<Report>();
			}
			else if (Mode == 7)
			{
				DirectoryPath += @"\SubMaterialList.xml";
				TargetType = typeof(ObservableCollection<SubMaterial>);
				AdapterType = new Type[] { typeof(SubMaterial) };
				CreateArray = new ObservableCollection<SubMaterial>();
			}
			else if (Mode == 8)
			{
				DirectoryPath += @"\ReportTickList.xml";
				TargetType = typeof(ObservableCollection<ReportMachineTick>);
				AdapterType = new Type[] { typeof(ReportMachineTick) };
				CreateArray = new ObservableCollection<ReportMachineTick>();
			}

			// A missing file is created empty so the reader below can open it. Deserializing an
			// empty file throws, and the catch then returns an empty collection, so a first run
			// starts with an empty list.
			if (!File.Exists(DirectoryPath))
			{
				var f = new FileInfo(DirectoryPath);
				using (f.Create())
				{
				}
			}

			XmlSerializer serializer = CreateSerializer(TargetType, AdapterType);
			// Reads UTF-8 without a byte order mark, which matches how Serialize writes these
			// files.
			StreamReader sr = new StreamReader(DirectoryPath, new UTF8Encoding(false));

			try
			{
				// The whole list is read before any item is copied, so a parse error leaves
				// nothing half-added.
				var ary = serializer.Deserialize(sr);
				if (Mode == 1)
				{
					// Items are moved into a DispatcherCollection bound to Livet's UI dispatcher,
					// so change notifications raised by later edits reach bound views on the UI
					// thread.
					CreateArray = new DispatcherCollection<ThreadData>(Livet.DispatcherHelper.UIDispatcher);
					foreach (ThreadData item in (ObservableCollection<ThreadData>)ary)
					{
						// OR-ing with 0xFF000000 sets the top byte of each stored color to 0xFF
						// and leaves the lower three bytes alone. For example, 0x00336699 becomes
						// 0xFF336699, and a value already starting with 0xFF is unchanged.
						item.Color = item.Color | 0xFF000000;
						((DispatcherCollection<ThreadData>)CreateArray).Add(item);
					}
					
				}
				else if (Mode == 2)
				{
					CreateArray = new DispatcherCollection<FrameData>(Livet.DispatcherHelper.UIDispatcher);
					foreach (FrameData item in (ObservableCollection<FrameData>)ary)
					{
						((DispatcherCollection<FrameData>)CreateArray).Add(item);
					}
				}
				else if (Mode == 3)
				{
					CreateArray = new DispatcherCollection<Fabric>(Livet.DispatcherHelper.UIDispatcher);
					foreach (Fabric item in (ObservableCollection<Fabric>)ary)
					{
						((DispatcherCollection<Fabric>)CreateArray).Add(item);
					}
				}
				else if (Mode == 4)
				{
					CreateArray = new DispatcherCollection<WorkInstruction>(Livet.DispatcherHelper.UIDispatcher);
					foreach (WorkInstruction item in (ObservableCollection<WorkInstruction>)ary)
					{
						((DispatcherCollection<WorkInstruction>)CreateArray).Add(item);
					}
				}
				else if (Mode == 5)
				{
					CreateArray = new DispatcherCollection<ThreadData>(Livet.DispatcherHelper.UIDispatcher);
					foreach (ThreadData item in (ObservableCollection<ThreadData>)ary)
					{
						item.Color = item.Color | 0xFF000000;
						((DispatcherCollection<ThreadData>)CreateArray).Add(item);
					}
				}
				else if (Mode == 6)
				{
					CreateArray = new DispatcherCollection<Report>(Livet.DispatcherHelper.UIDispatcher);
					foreach (Report item in (ObservableCollection<Report>)ary)
					{
						((DispatcherCollection<Report>)CreateArray).Add(item);
					}
				}
				else if (Mode == 7)
				{
					CreateArray = new DispatcherCollection<SubMaterial>(Livet.DispatcherHelper.UIDispatcher);
					foreach (SubMaterial item in (ObservableCollection<SubMaterial>)ary)
					{
						((DispatcherCollection<SubMaterial>)CreateArray).Add(item);
					}
				}
				else if (Mode == 8)
				{
					CreateArray = new DispatcherCollection<ReportMachineTick>(Livet.DispatcherHelper.UIDispatcher);
					foreach (ReportMachineTick item in (ObservableCollection<ReportMachineTick>)ary)
					{
						((DispatcherCollection<ReportMachineTick>)CreateArray).Add(item);
					}
				}
			}
			catch
			{
				// Any failure in reading, including an empty or malformed file or one written for
				// another type, gives an empty collection instead of an exception. The next
				// Serialize for this mode then overwrites the file with that list.
				if (Mode == 1)
				{
					CreateArray = new DispatcherCollection<ThreadData>(Livet.DispatcherHelper.UIDispatcher);
				}
				else if (Mode == 2)
				{
					CreateArray = new DispatcherCollection<FrameData>(Livet.DispatcherHelper.UIDispatcher);
				}
				else if (Mode == 3)
				{
					CreateArray = new DispatcherCollection<Fabric>(Livet.DispatcherHelper.UIDispatcher);
				}
				else if (Mode == 4)
				{
					CreateArray = new DispatcherCollection<WorkInstruction>(Livet.DispatcherHelper.UIDispatcher);
				}
				else if (Mode == 5)
				{
					CreateArray = new DispatcherCollection<ThreadData>(Livet.DispatcherHelper.UIDispatcher);
				}
				else if (Mode == 6)
				{
					CreateArray = new DispatcherCollection<Report>(Livet.DispatcherHelper.UIDispatcher);
				}
				else if (Mode == 7)
				{
					CreateArray = new DispatcherCollection<SubMaterial>(Livet.DispatcherHelper.UIDispatcher);
				}
				else if (Mode == 8)
				{
					CreateArray = new DispatcherCollection<ReportMachineTick>(Livet.DispatcherHelper.UIDispatcher);
				}
			}
			finally
			{
				sr.Close();
			}
			return CreateArray;
		}

		// 目的　 ： Array配列をシリアライズする
		// 引数   ： Array 構造体配列
		public static void Serialize(int Mode, object Array)
		{
			// Array must be the DispatcherCollection that Deserialize returned for the same Mode.
			// The casts below throw InvalidCastException for any other collection type, before the
			// file is touched.
			Type TargetType = Array.GetType();
			Type[] AdapterType = new Type[] { Array.GetType() };
			object serch = Array;
			string DirectoryPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			DirectoryPath += @"\HappyJapan\PMS\DataBase";

			SafeCreateDirectory(DirectoryPath);

			if (Mode == 1)
			{
				DirectoryPath += @"\ThreadList.xml";
				TargetType = typeof(ObservableCollection<ThreadData>);
				AdapterType = new Type[] { typeof(ThreadData) };
				serch = new ObservableCollection<ThreadData>();
				// Items are copied into a plain ObservableCollection because Deserialize reads that
				// type back.
				foreach (ThreadData item in (DispatcherCollection<ThreadData>)Array)
				{
					((ObservableCollection<ThreadData>)serch).Add(item);
				}
			}
			else if (Mode == 2)
			{
				DirectoryPath += @"\FrameList.xml";
				TargetType = typeof(ObservableCollection<FrameData>);
				AdapterType = new Type[] { typeof(FrameData) };
				serch = new ObservableCollection<FrameData>();
				foreach (FrameData item in (DispatcherCollection<FrameData>)Array)
				{
					((ObservableCollection<FrameData>)serch).Add(item);
				}
			}
			else if (Mode == 3)
			{
				DirectoryPath += @"\FabricList.xml";
				TargetType = typeof(ObservableCollection<Fabric>);
				AdapterType = new Type[] { typeof(Fabric) };
				serch = new ObservableCollection<Fabric>();
				foreach (Fabric item in (DispatcherCollection<Fabric>)Array)
				{
					((ObservableCollection<Fabric>)serch).Add(item);
				}
			}
			else if (Mode == 4)
			{
				DirectoryPath += @"\WorkInstructionList.xml";
				TargetType = typeof(ObservableCollection<WorkInstruction>);
				AdapterType = new Type[] { typeof(WorkInstruction) };
				serch = new ObservableCollection<WorkInstruction>();
				foreach (WorkInstruction item in (DispatcherCollection<WorkInstruction>)Array)
				{
					((ObservableCollection<WorkInstruction>)serch).Add(item);
				}
			}
			else if (Mode == 5)
			{
				DirectoryPath += @"\AllMakerThreadDataList.xml";
				TargetType = typeof(ObservableCollection<ThreadData>);
				AdapterType = new Type[] { typeof(ThreadData) };
				serch = new ObservableCollection<ThreadData>();
				foreach (ThreadData item in (DispatcherCollection<ThreadData>)Array)
				{
					((ObservableCollection<ThreadData>)serch).Add(item);
				}
			}
			else if (Mode == 6)
			{
				DirectoryPath += @"\ReportList.xml";
				TargetType = typeof(ObservableCollection<Report>);
				AdapterType = new Type[] { typeof(Report) };
				serch = new ObservableCollection<Report>();
				foreach (Report item in (DispatcherCollection<Report>)Array)
				{
					((ObservableCollection<Report>)serch).Add(item);
				}
			}
			else if (Mode == 7)
			{
				DirectoryPath += @"\SubMaterialList.xml";
				TargetType = typeof(ObservableCollection<SubMaterial>);
				AdapterType = new Type[] { typeof(SubMaterial) };
				serch = new ObservableCollection<SubMaterial>();
				foreach (SubMaterial item in (DispatcherCollection<SubMaterial>)Array)
				{
					((ObservableCollection<SubMaterial>)serch).Add(item);
				}
			}
			else if (Mode == 8)
			{
				DirectoryPath += @"\ReportTickList.xml";
				TargetType = typeof(ObservableCollection<ReportMachineTick>);
				AdapterType = new Type[] { typeof(ReportMachineTick) };
				serch = new ObservableCollection<ReportMachineTick>();
				foreach (ReportMachineTick item in (DispatcherCollection<ReportMachineTick>)Array)
				{
					((ObservableCollection<ReportMachineTick>)serch).Add(item);
				}
			}

			// This must be the same serializer Deserialize uses for the mode; both look it up by
			// the same TargetType.
			XmlSerializer serializer = CreateSerializer(TargetType, AdapterType);
			// The list is written to memory first, so a list that cannot be serialized leaves the
			// file as it was. FileMode.Create then truncates the file, so the previous list is
			// fully replaced.
			using (var buffer = new MemoryStream())
			{
				StreamWriter sw = new StreamWriter(buffer, new UTF8Encoding(false));
				try
				{
					// An error here is only written to the console.
					serializer.Serialize(sw, serch);
					// StreamWriter keeps encoded text in its own buffer until flushed, so without
					// this the memory stream, and then the file, could receive only part of the
					// XML.
					sw.Flush();
					using (var writer = new FileStream(DirectoryPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
					{
						// WriteTo copies the whole memory stream regardless of its current
						// position, so no rewind is needed first.
						buffer.WriteTo(writer);
					}
				}
				catch
				{
					Console.WriteLine("Serialize Error");
				}
				sw.Close();
			}
		}

		// 目的　 ： ADDINフォルダから糸データの配列を取得する
		public static object CreateMakerThreadDataBase()
		{
			object CreateArray = null;
			string DirectoryPath = string.Empty;

			// The result starts as an empty DispatcherCollection, so an absent or empty ADDIN
			// folder gives an empty list instead of null.
			CreateArray = new DispatcherCollection<ThreadData>(Livet.DispatcherHelper.UIDispatcher);

			// TrimEnd removes the trailing backslash of BaseDirectory, so joining "\ADDIN" does
			// not produce a doubled separator.
			DirectoryPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\ADDIN";

			if (!Directory.Exists(DirectoryPath))
			{
				Directory.CreateDirectory(DirectoryPath);
			}

			// サブディレクトリを含めて任意のディレクトリ下にある特定の拡張子のファイルを再帰的に取得する
			var files = Directory.GetFiles(DirectoryPath, @"thl_*.xml", SearchOption.AllDirectories);

			// A file that fails to parse adds nothing. Items from the other files are kept.
			for (int i = 0; i < files.Length; i++)
			{
				try
				{
					using (Stream stream = File.OpenRead(files[i]))
					{
						// A serializer built from the type alone is cached by the framework
						// itself, so the shared cache above is not used here.
						XmlSerializer serializer = new XmlSerializer(typeof(ObservableCollection<ThreadData>));

						ObservableCollection<ThreadData> arrayData = (ObservableCollection<ThreadData>)serializer.Deserialize(stream);

						//イタマホ内にある糸リストは全て設備として扱う
						foreach (ThreadData item in arrayData)
						{
							item.bPossession = true;
							// As in Deserialize, the top byte of each color is forced to 0xFF.
							item.Color = item.Color | 0xFF000000;
							((DispatcherCollection<ThreadData>)CreateArray).Add(item);
						}
					}
				}
				catch
				{
					// デシリアライズに失敗したら・・・
					continue;
				}
			}

			return CreateArray;
		}

		// 目的　 ： リストファイルを初期化する
		public static void DeleteXmlFile(int Mode)
		{
			// Uses the same Mode-to-file table as Deserialize and Serialize. File.Delete does
			// nothing when the file does not exist, and the next Deserialize recreates the list as
			// an empty file.
			string DirectoryPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			DirectoryPath += @"\HappyJapan\PMS\DataBase";
			SafeCreateDirectory(DirectoryPath);

			if (Mode == 1)
			{
				DirectoryPath += @"\ThreadList.xml";
			}
			else if (Mode == 2)
			{
				DirectoryPath += @"\FrameList.xml";
			}
			else if (Mode == 3)
			{
				DirectoryPath += @"\FabricList.xml";
			}
			else if (Mode == 4)
			{
				DirectoryPath += @"\WorkInstructionList.xml";
			}
			else if (Mode == 5)
			{
				DirectoryPath += @"\AllMakerThreadDataList.xml";
			}
			else if (Mode == 6)
			{
				DirectoryPath += @"\ReportList.xml";
			}
			else if (Mode == 7)
			{
				DirectoryPath += @"\SubMaterialList.xml";
			}
			else if (Mode == 8)
			{
				DirectoryPath += @"\ReportTickList.xml";
			}
			File.Delete(DirectoryPath);
		}


		/// <summary>
		/// Reads APP-MODEL.bin as XML into a BinaryCertification and checks its serial, model and
		/// key with CertificationFunction.CheckLicenseKey. On success the three values are copied
		/// into the certification settings and true is returned. A missing file, a file that does
		/// not parse, a null Serial or a failed check clears those settings and returns false. Only
		/// the in-memory Settings values change; nothing in this method calls Save.
		/// </summary>
		public static bool SerializeCertification()
		{
			BinaryCertification CreateArray = null;
			Type TargetType = typeof(Array);

			string DirectoryPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			DirectoryPath += @"\HappyJapan\PMS\DataBase";
			SafeCreateDirectory(DirectoryPath);

			DirectoryPath += @"\APP-MODEL.bin";
			TargetType = typeof(BinaryCertification);
			CreateArray = new BinaryCertification();

			// Unlike the list files, a missing certification file is not created here.
			if (!File.Exists(DirectoryPath))
			{
				Properties.Settings.Default.SettingCertification = false;
				Properties.Settings.Default.SettingCertification_AuthenticationKey = "";
				Properties.Settings.Default.SettingCertification_Model = "";
				Properties.Settings.Default.SettingCertification_MachineNo = "";
				return false;
			}

			XmlSerializer serializer = new XmlSerializer(TargetType);
			StreamReader sr = new StreamReader(DirectoryPath, new UTF8Encoding(false));

			try
			{
				CreateArray = (BinaryCertification)serializer.Deserialize(sr);
			}
			catch
			{
				CreateArray = null;
			}
			finally
			{
				sr.Close();
			}
			
			// A file that failed to parse reaches this branch through the catch above.
			if(CreateArray == null)
			{
				Properties.Settings.Default.SettingCertification = false;
				Properties.Settings.Default.SettingCertification_AuthenticationKey = "";
				Properties.Settings.Default.SettingCertification_Model = "";
				Properties.Settings.Default.SettingCertification_MachineNo = "";
				return false;
			}

			// Model and Key are passed on as read and may be null; only Serial is tested for null.
			if(CreateArray.Serial != null)
			{
				if (CertificationFunction.CheckLicenseKey(CreateArray.Serial, CreateArray.Model, CreateArray.Key))
				{
					Properties.Settings.Default.SettingCertification = true;
					Properties.Settings.Default.SettingCertification_AuthenticationKey = CreateArray.Key;
					Properties.Settings.Default.SettingCertification_Model = CreateArray.Model;
					Properties.Settings.Default.SettingCertification_MachineNo = CreateArray.Serial;
					return true;
				}
				else
				{
					Properties.Settings.Default.SettingCertification = false;
					Properties.Settings.Default.SettingCertification_AuthenticationKey = "";
					Properties.Settings.Default.SettingCertification_Model = "";
					Properties.Settings.Default.SettingCertification_MachineNo = "";
					return false;
				}
			}
			else
			{
				Properties.Settings.Default.SettingCertification = false;
				Properties.Settings.Default.SettingCertification_AuthenticationKey = "";
				Properties.Settings.Default.SettingCertification_Model = "";
				Properties.Settings.Default.SettingCertification_MachineNo = "";
				return false;
			}
		}

		/// <summary>
		/// Writes the current certification settings back to APP-MODEL.bin as XML, which
		/// SerializeCertification later reads. RawKey is built from the bytes of the file named by
		/// the first command-line argument, which is the program's own file name.
		/// </summary>
		public static void DeserializeCertification()
		{
			string DirectoryPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			DirectoryPath += @"\HappyJapan\PMS\DataBase";
			SafeCreateDirectory(DirectoryPath);

			DirectoryPath += @"\APP-MODEL.bin";
			Type TargetType = typeof(BinaryCertification);

			BinaryCertification CreateArray = new BinaryCertification()
			{
				Key = Properties.Settings.Default.SettingCertification_AuthenticationKey,
				Model = Properties.Settings.Default.SettingCertification_Model,
				Serial = Properties.Settings.Default.SettingCertification_MachineNo,
			};
			
			string AppFilePath = Environment.GetCommandLineArgs()[0].ToString();

			// CreateRawKey leaves RawKey null when any of the three settings is an empty string,
			// and the written XML then has no RawKey element.
			CreateArray.CreateRawKey(AppFilePath);

			XmlSerializer serializer = new XmlSerializer(TargetType);

			// FileMode.Create truncates an existing file as soon as it is opened, before any XML
			// is written.
			using (var writer = new FileStream(DirectoryPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
			{
				StreamWriter sw = new StreamWriter(writer, new UTF8Encoding(false));
				try
				{
					serializer.Serialize(sw, CreateArray);
				}
				catch
				{
					Console.WriteLine("Serialize Error");
				}
				// Closing the StreamWriter flushes the XML into the file stream before the using
				// block disposes it.
				sw.Close();
			}
		}
	}



	/// <summary>
	/// Plain data holder for APP-MODEL.bin. XmlSerializer writes each public read-write property as
	/// an element and needs the implicit public parameterless constructor. RawKey, being a byte
	/// array, is written as base64 text.
	/// </summary>
	public class BinaryCertification
	{
		public string Model
		{
			get;
			set;
		}

		public string Serial
		{
			get;
			set;
		}

		public string Key
		{
			get;
			set;
		}

		public byte[] RawKey
		{
			get;
			set;
		}

		/// <summary>
		/// Fills RawKey with the bytes of the file at FilePath. The early return tests for empty
		/// strings only, so null values pass it and the file is still read.
		/// </summary>
		public void CreateRawKey(string FilePath)
		{
			if (Model == string.Empty || Serial == string.Empty || Key == string.Empty)
			{
				return;
			}

			// Each pass appends the whole 4096-byte buffer, so RawKey's length is 4096 times the
			// number of reads. For example, a 10,000-byte file takes three reads and gives 12,288
			// bytes.
			byte[] buff = new byte[4096];

			// ArrayList boxes each byte, and ToArray(typeof(byte)) below unboxes them into a byte
			// array.
			ArrayList alSource = new ArrayList();
			using (var fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
			{
				while (fs.Read(buff, 0, 4096) > 0)
				{
					alSource.AddRange(buff);
				}
			}
			RawKey = (byte[])alSource.ToArray(typeof(byte));
		}
	}
}
