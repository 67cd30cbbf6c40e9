/*
 * Plain data classes that XmlSerializer maps to XML under the type names Employees, Employee and
 * Key, holding employees with personal details and access keys.
 */
using System;
using System.Xml.Serialization;

namespace QuestDBUtility
{
	[Serializable]
	[XmlTypeAttribute(TypeName="Employees")]
	public class EmplCollection
	{
		/// <summary>
		/// Stays null until filled, so code reading a collection must check it before looping.
		/// </summary>
		public EmplInfo[] Employees = null;
		public EmplCollection() {
		}
	}

	[Serializable]
	[XmlTypeAttribute(TypeName="Key")]
	public class KeyInfo
	{
		/// <summary>
		/// XmlIgnore keeps this link out of the XML, so after deserialization it is always -1.
		/// </summary>
		[XmlIgnoreAttribute]
		public int UserId = -1; // employee id
		public string Code = String.Empty;
		public string KeyType = String.Empty;

		public KeyInfo() {
		}
	}

	[Serializable]
	[XmlTypeAttribute(TypeName="Employee")]
	public class EmplInfo
	{
		/// <summary>
		/// Also never serialized; -1 means no id has been assigned.
		/// </summary>
		[XmlIgnoreAttribute]
		public int Id = -1;
		public string Surname = String.Empty;
		public string Name = String.Empty;
		public string Patronymic = String.Empty;
		public string Number = String.Empty;
		public string Commentary = String.Empty;
		public string Department = String.Empty;
		public string Position = String.Empty;
		public string WorkPhone = String.Empty;
		public string PersonalPhone = String.Empty;
		public string DateOfBirth = String.Empty;
		public string DocumentType = "0";
		public string DocumentData = String.Empty;
		public string Photo = String.Empty;
		public KeyInfo[] Keys = null;

		public EmplInfo() {
			
		}
	}
}
