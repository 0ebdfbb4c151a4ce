using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;
using ScopeImitateModule;

////////////////////////////////////////////////////////////////////////////////////////////////////

[Serializable()]
public class Settings{
	[NonSerialized()]
	private static Settings _instance;

	private Dictionary<string, string> _dic = new Dictionary<string, string>();


	#region ABSTRCT

	public string this[string key]{
		get{
			string value;
			if( !_dic.TryGetValue( key, out value ) ){
				value = null;
			}
			return value;
		}
		set{
			_dic[key] = value;
		}
	}

	[XmlIgnore]
	public static Settings Instance{
		get{
			if( _instance == null ){
				_instance = new Settings();
			}
			return _instance;
		}
		set{
			_instance = value;
		}
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////
	// XML

	public static bool LoadFromXmlFile(){
		try{
			using( XmlReader reader = XmlReader.Create( GetSettingPath() ) ){
				DataContractSerializer serializer = new DataContractSerializer( typeof( Settings ) );
				Instance = (Settings)serializer.ReadObject( reader );
			}
		} catch{
			return false;
		}
		return true;
	}

	public static void SaveToXmlFile(){
		using( FileStream fs = new FileStream( GetSettingPath(), FileMode.Create, FileAccess.Write ) )
		using( XmlWriter writer = XmlWriter.Create( fs, new XmlWriterSettings() { Indent = true } ) ){
			DataContractSerializer serializer = new DataContractSerializer( typeof( Settings ) );
			serializer.WriteObject( writer, Instance );
		}
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////
	// Binary

	public static bool LoadFromBinaryFile(){
		string path = GetSettingPath();
		try{
			FileStream fs = new FileStream( path, FileMode.Open, FileAccess.Read );
			DataContractSerializer serializer = new DataContractSerializer( typeof( Settings ) );
			XmlDictionaryReader reader = XmlDictionaryReader.CreateBinaryReader( fs, XmlDictionaryReaderQuotas.Max );
			object obj = serializer.ReadObject( reader );
			reader.Close();
			fs.Close();
			Instance = (Settings)obj;
		} catch{
			return false;
		}
		return true;
	}
	public static void SaveToBinaryFile(){
		string path = GetSettingPath();
		FileStream fs = new FileStream( path, FileMode.Create, FileAccess.Write );
		DataContractSerializer serializer = new DataContractSerializer( typeof( Settings ) );
		XmlDictionaryWriter writer = XmlDictionaryWriter.CreateBinaryWriter( fs );
		serializer.WriteObject( writer, Instance );
		writer.Flush();
		writer.Close();
		fs.Close();
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////
	// Registry

	public static void LoadFromRegistry(){
		DataContractSerializer serializer = new DataContractSerializer( typeof( Settings ) );
		RegistryKey key = GetSettingRegistry();
		byte[] bytes = (byte[])key.GetValue( "" );
		if( bytes == null ){
			key.Close();
			return;
		}
		MemoryStream ms = new MemoryStream( bytes, false );
		XmlDictionaryReader reader = XmlDictionaryReader.CreateBinaryReader( ms, XmlDictionaryReaderQuotas.Max );
		Instance = (Settings)serializer.ReadObject( reader );
		reader.Close();
		ms.Close();
		key.Close();
	}

	public static void SaveToRegistry(){
		MemoryStream ms = new MemoryStream();
		DataContractSerializer serializer = new DataContractSerializer( typeof( Settings ) );
		XmlDictionaryWriter writer = XmlDictionaryWriter.CreateBinaryWriter( ms );
		serializer.WriteObject( writer, Instance );
		writer.Flush();
		RegistryKey key = GetSettingRegistry();
		key.SetValue( "", ms.ToArray() );
		writer.Close();
		ms.Close();
		key.Close();
	}
	#endregion

	/// <summary>
	/// Ver.txt Load
	/// </summary>
	public static bool LoadVerTxt( AppDefine.BoardType boardType, bool isEPCQA ){
		string[] pathArray = new string[4]
		{
			@"./../../Ver.txt",
			"./../../../../../Main/bin/Ver.txt",
			"./../../../../../Main/bin/Ver.txt",
			@"C:/Program Files/Rendalor/MP2100A/MX210000A/Ver.txt"
		};

		foreach (var path in pathArray)
		{
			if ( File.Exists( path ) && AssignmentVerTxt( path, boardType, isEPCQA ) )
			{

				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Ver.txt Assignment
	/// </summary>
	private static bool AssignmentVerTxt( string path, AppDefine.BoardType boardType, bool isEPCQA )
	{
		bool isLoadVerTxt = true;
		List<string> list = new List<string>();
		try
		{
			using (StreamReader streamReader = new StreamReader(path))
			{
				string line;
				while ((line = streamReader.ReadLine()) != null)
				{
					list.Add(line.Replace("\"", "").Replace(" ", ""));
				}
			}
		}
		catch
		{
			return false;
		}

		string PortNo = Settings.Instance[AppDefine.ConfigNameServerPortNo];
		
		string scopeSystemFileName = @"MP2110A_Scope_CPU1,SYST,";
		scopeSystemFileName += (isEPCQA == false) ? "Scope1.syst," : "Scope1_EPCQA.syst,";
		string scopeFPGA1FileName = @"MP2110A_Scope_FPGA1,FPGA,";
		scopeFPGA1FileName += (isEPCQA == false) ? "Scope1.FPGA," : "Scope1_EPCQA.FPGA,";
		string scopeFPGA2FileName = @"MP2110A_Scope_FPGA2,FPGA,Scope2.FPGA,";

		if (boardType == AppDefine.BoardType.A11) // A11
		{
			scopeSystemFileName = @"MP2110A_BERT_SYST,SYST,";
			scopeSystemFileName += (isEPCQA == false) ? "BERT.syst," : "BERT_EPCQA.syst,";
			scopeFPGA1FileName = @"MP2110A_BERT_FPGA,FPGA,";
			scopeFPGA1FileName += (isEPCQA == false) ? "BERT.FPGA," : "BERT_EPCQA.FPGA,";
		}
		else if (boardType == AppDefine.BoardType.A41) // A41
		{
			scopeSystemFileName = @"MP2110A_CRU_CPU,SYST,";
			scopeSystemFileName += (isEPCQA == false) ? "CRU.syst," : "CRU_EPCQA.syst,";
			scopeFPGA1FileName = @"MP2110A_CRU_FPGA,FPGA,";
			scopeFPGA1FileName += (isEPCQA == false) ? "CRU.FPGA," : "CRU_EPCQA.FPGA,";
		}
		else if (boardType == AppDefine.BoardType.A51) // A51
		{
			scopeSystemFileName = @"MP2110A_Scope_60G_CPU,SYST,Scope_60G.syst,";
			scopeFPGA1FileName = @"MP2110A_Scope_60G_FPGA1,FPGA,Scope1_60G.FPGA,";
			scopeFPGA2FileName = @"MP2110A_Scope_60G_FPGA2,FPGA,Scope2_60G.FPGA,";
		}


		var verTxts = new string[]
		{
			scopeSystemFileName,
			scopeFPGA1FileName,
			scopeFPGA2FileName
		};


		var configItems = new string[3, 3]
		{
			{ AppDefine.ConfigNameFirmwareVersionF, AppDefine.ConfigNameFirmwareVersionH, AppDefine.ConfigNameFirmwareVersionL },
			{ AppDefine.ConfigNameFPGAVersionF , AppDefine.ConfigNameFPGAVersionH, AppDefine.ConfigNameFPGAVersionL },
			{ AppDefine.ConfigNameFPGADDSVersionF, AppDefine.ConfigNameFPGADDSVersionH, AppDefine.ConfigNameFPGADDSVersionL }
		};

		for (int i = 0; i < verTxts.Length; i++)
		{
			//タイトルを検索
			int index = list.FindIndex(x => x.StartsWith(verTxts[i]));
			if (0 <= index)
			{
				//version情報を抽出
				string val = list[index].Replace(verTxts[i], "");
				//.で区切ってConfigに設定する
				var splitVal = val.Split('.');
				Instance[configItems[i, 0]] = splitVal[0];
				Instance[configItems[i, 1]] = splitVal[1];
				Instance[configItems[i, 2]] = splitVal[2];
			}
			else
			{
				// Ver.txtにキーがなかった場合
				isLoadVerTxt = false;
			}
		}

		return isLoadVerTxt;
	}

	private static string GetSettingPath(){
		string md = Path.GetDirectoryName( Application.ExecutablePath );
		string name = Application.ProductName + ".config";
		string path = Path.Combine( md, name );
		return path;
	}

	private static RegistryKey GetSettingRegistry(){
		RegistryKey key = Registry.CurrentUser.CreateSubKey( @"Software\" + Application.CompanyName + @"\" + Application.ProductName );
		return key;
	}

}
