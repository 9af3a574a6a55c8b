/*
 * Maps the XML configuration to fields: an Appearance element and Numerator and Denominator
 * targets, where any element absent from the file leaves its field null.
 */
using System.Xml.Serialization;

namespace MpMon
{
	public class MpMonConfig
	{
		public MpMonConfig()
		{
		}

		/// <summary>
		/// 配色などの設定
		/// </summary>
		[XmlElement("Appearance", typeof(Appearance), IsNullable = true)]
		public Appearance appearance = null;

		/// <summary>
		/// 分子
		/// </summary>
		[XmlElement("Numerator", typeof(TargetValue))]
		public TargetValue numerator = null;
		
		/// <summary>
		/// 分母
		/// </summary>
		[XmlElement("Denominator", typeof(TargetValue))]
		public TargetValue denominator = null;
	}
}
