/*
 * Reads and stores the interface language, and translates a form's control texts from XML files
 * under the relative Languages folder, resolved against the current working directory.
 * DefaultLanguage.xml holds the default and selected language codes. SupportedLanguages.xml holds
 * two lists matched by position: codes under NameList and display names under List.
 * SetAplicationLanguage loads the selected language file through ReadResource and writes its texts
 * into the form, its controls and those nested in panels and group boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;


namespace Singal_Form_Search_Tool
{
	public static class SelectLanguages
	{
		static string ReadDefaultLanguage()
		{
			XmlTextReader reader = new XmlTextReader("Languages/DefaultLanguage.xml");
			// A null resolver keeps the parser from fetching external DTDs or entities referenced
			// by the file.
			reader.XmlResolver = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(reader);
			XmlNode documentElement = xmlDocument.DocumentElement;
			XmlNode xmlNode = documentElement.SelectSingleNode("DefaultLanguage");
			string defaultLanguage = "en";
			if (xmlNode != null)
			{
				defaultLanguage = xmlNode.InnerText;
			}
			reader.Close();
			return defaultLanguage;
		}
		
		public static string GetSelectedLanguage()
		{
			XmlTextReader reader = new XmlTextReader("Languages/DefaultLanguage.xml");
			reader.XmlResolver = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(reader);
			XmlNode documentElement = xmlDocument.DocumentElement;
			XmlNode xmlNode = documentElement.SelectSingleNode("SelectedLanguage");
			string selectedLanguage = "en";
			if (xmlNode != null)
			{
				selectedLanguage = xmlNode.InnerText;
			}
			reader.Close();
			return selectedLanguage;
		}
		
		/// <summary>
		/// Rewrites the whole file through a DataSet. The file must load into a table named
		/// Language with at least one row, whose SelectedLanguage column receives the new code.
		/// </summary>
		public static void SetSelectedLanguage(string lang)
		{
			DataSet ds = new DataSet();
			ds.ReadXml("Languages/DefaultLanguage.xml");
			DataTable dt = ds.Tables["Language"];
			dt.Rows[0]["SelectedLanguage"] = lang;
			ds.AcceptChanges();
			ds.WriteXml("Languages/DefaultLanguage.xml");
		}
		
		public static IList GetShowLanguageList()
		{
			IList langList = new System.Collections.ArrayList();
			XmlTextReader xmlReader = new XmlTextReader("Languages/SupportedLanguages.xml");
			xmlReader.XmlResolver = null;
			XmlDocument xmlDoc = new XmlDocument();
			//加载XML文件
			xmlDoc.Load(xmlReader);
			XmlNode xmlNode = xmlDoc.DocumentElement;
			XmlNodeList nodeList = xmlNode.SelectNodes("List/Item");
			foreach (XmlNode xn in nodeList)
			{
				langList.Add(xn.InnerText);
			}
			xmlReader.Close();
			return langList;
		}
		
		public static IList GetLanguageList()
		{
			IList langList = new System.Collections.ArrayList();
			XmlTextReader xmlReader = new XmlTextReader("Languages/SupportedLanguages.xml");
			xmlReader.XmlResolver = null;
			XmlDocument xmlDoc = new XmlDocument();
			//加载XML文件
			xmlDoc.Load(xmlReader);
			XmlNode xmlNode = xmlDoc.DocumentElement;
			XmlNodeList nodeList = xmlNode.SelectNodes("NameList/Item");
			foreach (XmlNode xn in nodeList)
			{
				langList.Add(xn.InnerText);
			}
			xmlReader.Close();
			return langList;
		}

		/// <summary>
		/// Finds lan's position in the code list and returns the display name at the same position.
		/// For example, codes "en","de" with names "English","Deutsch" turn "de" into "Deutsch",
		/// and an unknown code yields the first display name. Both files are read again on every
		/// loop step.
		/// </summary>
		public static String GetSelectedShowLanguage(String lan)
		{
			for (int i = 0; i < GetLanguageList().Count; i++)
			{
				if ((string)GetLanguageList()[i] == lan)
				{
					return (string)GetShowLanguageList()[i];
				}
			}
			return (string)GetShowLanguageList()[0];
		}

		/// <summary>
		/// Falls back to the default language's file when no file exists for lang. Only the Main
		/// form's section is read, whatever form is passed. Keys are lowercased so lookups ignore
		/// case, and a repeated name keeps the last text.
		/// </summary>
		static Hashtable ReadResource(Form form1, string lang)
		{
			Hashtable hashtable = new Hashtable();
			XmlTextReader xmlReader;

			FileInfo languageFile = new FileInfo("Languages/" + lang + ".xml");
			if (!languageFile.Exists)
			{
				xmlReader = new XmlTextReader("Languages/" + ReadDefaultLanguage() + ".xml");
			}
			else
			{
				xmlReader = new XmlTextReader("Languages/" + lang + ".xml");
			}
			xmlReader.XmlResolver = null;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(xmlReader);
			XmlNode xmlNode = xmlDoc.DocumentElement;
			XmlNodeList nodeList = xmlNode.SelectNodes("Form[Name='Main']/Controls/Control");
			foreach (XmlNode xn in nodeList)
			{
				try
				{
					XmlNode nameNode = xn.SelectSingleNode("@name");
					XmlNode textNode = xn.SelectSingleNode("@text");
					if (nameNode != null && textNode != null)
					{
						hashtable[nameNode.InnerText.ToLower()] = textNode.InnerText;
					}
				}
				catch (FormatException)
				{
					// form1 is used only here, to key this entry by the form's name.
					hashtable.Add(form1.Name, "Format Error");
				}
			}
			xmlReader.Close();
			return hashtable;
		}
		
		/// <summary>
		/// ReadResource runs outside the try, so a missing or malformed file propagates to the
		/// caller, while failures while setting texts are swallowed.
		/// </summary>
		public static void SetAplicationLanguage(Form form)
		{
			Hashtable hashtable = ReadResource(form, GetSelectedLanguage());
			Control.ControlCollection controls = form.Controls;
			try
			{
				foreach (Control control in controls)
				{
					// The exact-type checks mean controls deriving from Panel or GroupBox are not
					// descended into.
					if(control.GetType()==typeof(Panel))
					{
						SetSubControlsLanguage(control.Controls,hashtable);
					}
					if (control.GetType() == typeof(GroupBox))
					{
						SetSubControlsLanguage(control.Controls, hashtable);
					}
					if (hashtable.Contains(control.Name.ToLower()))
					{
						try
						{
							control.Text = (string)hashtable[control.Name.ToLower()];
						}
						catch (Exception)
						{

						}
					}
				}
				if (hashtable.Contains(form.Name.ToLower()))
				{
					try
					{
						form.Text = (string)hashtable[form.Name.ToLower()];
					}
					catch (Exception)
					{

					}
				}
			}
			catch (System.Exception)
			{
			}
		}
		private static void SetSubControlsLanguage(Control.ControlCollection controls, Hashtable table)
		{
			foreach (Control control in controls)
			{
				if (control.GetType() == typeof(Panel))
				{
					SetSubControlsLanguage(control.Controls, table);
				}
				if (control.GetType() == typeof(GroupBox))
				{
					SetSubControlsLanguage(control.Controls, table);
				}
				if (table.Contains(control.Name.ToLower()))
				{
					try
					{
						control.Text = (string)table[control.Name.ToLower()];
					}
					catch (Exception)
					{

					}
				}
			}
		}
	}
}
