/*
 * Holds XML-serializable settings (appearance options plus numerator and denominator type/value
 * pairs), and a worker that recursively walks the WMI class tree from a default root class. The
 * worker fills a shared name list with classes having a dynamic qualifier, then raises
 * GetFinished; Cancel sets a flag checked per class.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.Management;
using System.Collections.Generic;

namespace MpMonConfig
{
	public class MpMonConfig
	{
		[XmlElement(typeof(Appearance), IsNullable = true, ElementName = "Appearance")]
		public Appearance appearance;
		[XmlElement(typeof(TargetValue), ElementName = "Numerator")]
		public TargetValue numerator;
		[XmlElement(typeof(TargetValue), ElementName = "Denominator")]
		public TargetValue denominator;
	}
	
	public class Appearance
	{
		[XmlAttribute]
		public int PosX = int.MinValue;
		[XmlAttribute]
		public int PosY = int.MinValue;
		[XmlAttribute]
		public bool Reverse;
		[XmlAttribute]
		public bool ShowValue;
		[XmlAttribute]
		public bool ShowTitle;
		[XmlAttribute]
		public string Title;
		[XmlAttribute]
		public int Interval;
		[XmlAttribute]
		public bool TopMost = true;
		[XmlAttribute]
		public bool ReverseOnMouseOpacity;
		[XmlAttribute]
		public double OnMouseOpacity = 1D;
	}
	
	public class TargetValue
	{
		[XmlAttribute]
		public string Type;
		[XmlAttribute]
		public string Value;
	}
	
	internal class WmiInfoGetThread
	{
		private List<string> classNameList = new List<string>();
		
		internal List<string> ClassNameList { get { return classNameList; } }

		private bool cancel;
		
		internal delegate void GetFinishedHandler();
		internal event GetFinishedHandler GetFinished;

		internal void Cancel()
		{
			cancel = true;
		}
		
		internal void ThreadMain()
		{
			// Clearing first makes ClassNameList hold only the latest run's results.
			classNameList.Clear();
			
			ManagementClass mc = new ManagementClass();
			GetSubclass(mc);
			
			if (GetFinished != null) {
				GetFinished();
			}
		}
		
		private void GetSubclass(ManagementClass mc)
		{
			foreach (ManagementClass sub in mc.GetSubclasses()) {
				ManagementPath path = sub.Path;
				
				string qualifiers = null;
				foreach (QualifierData qd in sub.Qualifiers) {
					// Names join as ",A,B", so the check below matches any qualifier name
					// containing "dynamic".
					qualifiers += "," + qd.Name;
				}
				if (qualifiers != null && qualifiers.IndexOf("dynamic") != -1) {
					classNameList.Add(path.ClassName);
				}
				
				// Checked after recording the current class; each parent loop then breaks after
				// its next class.
				if (cancel) break;
					
				GetSubclass(sub);
			}
		}
	}
}
