/*
 * Reads and writes whole files as byte arrays under a base folder chosen per platform. WriteFile
 * and ReadFile both resolve the name through pathForDocumentsFile. ReadFile then copies the file
 * into memory with CopyStream.
 */
using System;
using UnityEngine;
using System.IO;
using Debug = UnityEngine.Debug;

namespace Assets.Scripts.Util{
	public class FMUtil
	{
		static public void WriteFile(byte[] inData, string filename) {

			// The folder is everything before the last '/' of the resolved path, so a filename
			// with subfolders gets them created before the file is opened.
			string filePath = pathForDocumentsFile(filename);
			string directory = filePath.Substring(0, filePath.LastIndexOf('/'));
			DirectoryInfo dirInfo = new DirectoryInfo(directory);
			if (!dirInfo.Exists)
			{
				dirInfo.Create();
			}

			// FileMode.Create truncates any existing file, so afterwards the file holds exactly
			// inData.
			FileStream file = new FileStream(filePath, FileMode.Create, FileAccess.Write);
			try
			{
				file.Write(inData,0,inData.Length);
				file.Flush();
			}
			finally
			{
				file.Close();
			}
		}

		static public void ReadFile(string filename, out byte[] outData) {
			// Stays null when the file is absent, so callers check for null rather than catch an
			// exception.
			outData = null;
			string filePath = pathForDocumentsFile(filename);
			if (File.Exists(filePath))  
			{
				FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read);

				MemoryStream ms = new MemoryStream();
				
				try
				{
					CopyStream(file, ms);
					ms.Seek(0, SeekOrigin.Begin);
					outData = ms.ToArray();
				}
				finally
				{
					ms.Close();
					file.Close();
				}
			}
		}

		public static string pathForDocumentsFile(string filename)
		{
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				// On iOS the code drops the last five characters of dataPath, then the last path
				// segment, and appends Documents to what remains.
				string pathWithApp = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
				pathWithApp = pathWithApp.Substring(0, pathWithApp.LastIndexOf('/'));
				return Path.Combine(Path.Combine(pathWithApp, "Documents"), filename);
			}
			else if (Application.platform == RuntimePlatform.Android)
			{
				string path = Application.persistentDataPath;
				path = path.Substring(0, path.LastIndexOf('/'));
				return Path.Combine(path, filename);
			}
			else
			{
				string path = Application.dataPath;
				path = path.Substring(0, path.LastIndexOf('/'));
				return Path.Combine(path, filename);
			}
		}

		public static void CopyStream(Stream input, Stream output)  
		{  
			// Copies 2000 bytes at a time until Read returns 0; a partial chunk writes only len
			// bytes.
			byte[] buffer = new byte[2000];  
			int len;  
			while ((len = input.Read(buffer, 0, 2000)) > 0)  
			{  
				output.Write(buffer, 0, len);  
			}  
			output.Flush();  
		}
	}
}
