/*
 * Round-trips an EmplCollection through XmlSerializer. It checks that every public EmplInfo field
 * except Id and Keys survives unchanged, that Id and KeyInfo.UserId are not written to the XML and
 * come back as -1, and that key data is kept.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace QuestDBUtility.Tests
{
	public class EmployeeTests
	{
		[Fact]
		public void EmployeesGoThroughXmlWithoutIds()
		{
			EmplInfo withKeys = new EmplInfo();
			withKeys.Id = 7;
			withKeys.Surname = "Иванов";
			withKeys.Name = "Иван";
			withKeys.Patronymic = "Иванович";
			withKeys.Number = "12";
			withKeys.Commentary = "комментарий";
			withKeys.Department = "Охрана";
			withKeys.Position = "Начальник";
			withKeys.WorkPhone = "100";
			withKeys.PersonalPhone = "200";
			withKeys.DateOfBirth = "1970-01-01";
			withKeys.DocumentType = "1";
			withKeys.DocumentData = "паспорт";
			withKeys.Photo = "photo.jpg";
			KeyInfo key = new KeyInfo();
			key.UserId = 7;
			key.Code = "ABC123";
			key.KeyType = "2";
			withKeys.Keys = new KeyInfo[] { key };
			// A second employee with only a surname and no Keys array checks that a null array
			// comes back null.
			EmplInfo withoutKeys = new EmplInfo();
			withoutKeys.Surname = "Петров";
			EmplCollection collection = new EmplCollection();
			collection.Employees = new EmplInfo[] { withKeys, withoutKeys };

			XmlSerializer serializer = new XmlSerializer( typeof( EmplCollection ) );
			StringWriter writer = new StringWriter();
			serializer.Serialize( writer, collection );
			string strXml = writer.ToString();
			EmplCollection read = (EmplCollection)serializer.Deserialize( new StringReader( strXml ) );

			// This one substring check covers both the Id and the UserId element tags, since
			// "UserId>" also contains "Id>".
			Assert.DoesNotContain( "Id>", strXml );
			Assert.Equal( 2, read.Employees.Length );
			// The fields are compared by reflection, so a field added to EmplInfo is checked
			// without changing this test; Keys is checked separately below.
			foreach ( System.Reflection.FieldInfo field in typeof( EmplInfo ).GetFields() )
			{
				if ( field.Name != "Keys" && field.Name != "Id" )
					Assert.Equal( field.GetValue( withKeys ), field.GetValue( read.Employees[0] ) );
			}
			Assert.Equal( -1, read.Employees[0].Id );
			Assert.Equal( "Петров", read.Employees[1].Surname );
			Assert.Null( read.Employees[1].Keys );
			Assert.Equal( "ABC123", read.Employees[0].Keys[0].Code );
			Assert.Equal( "2", read.Employees[0].Keys[0].KeyType );
			Assert.Equal( -1, read.Employees[0].Keys[0].UserId );
		}
	}
}
