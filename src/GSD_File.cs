/*
 * Serializable data record with no logic: an address, two strings, an identifier, configuration
 * and parameter bytes with separately stored lengths, and input and output sizes.
 */
using System;

namespace IxsaNor
{
	[Serializable]
	public class GSD_File
	{
		/// <summary>
		/// 当前文件是是否有效 
		/// </summary>
		public bool valid = false;
		public byte addr = 0 ;
		public string vendor;
		public string modle;
		public ushort ident = 0 ;
		public byte cfgLen = 0 ;
		public byte[] cfgData = null;
		public byte prmLen = 0 ;
		public byte[] prmData = null;
		public byte inLen = 0 ;
		public byte outLen = 0 ;
	}
}
