using System.Runtime.CompilerServices;

using System;
using System.Xml;
using System.Web;
using System.Windows.Forms;
using Com.Server.AppCode.Common;


namespace Com.TELMEBEX.AppCode.Common
{
	/// <summary>
	/// XML配置文件的读取和操作 (规则)
	/// 这些规则通常为LIST表名,列名,列属性等, 系统参数值等
	/// </summary>
	public class XmlRule
	{
		private string _xmlFilePath;
		private string _pathType;

		/// <summary>
		/// Changing this after construction does not move the file, because the path is resolved
		/// only once, in the constructor.
		/// </summary>
		public  string     PathType           { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _pathType;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _pathType=value;}}
		/// <summary>
		/// 设置请求的是什么项目类型的配置文件
		/// </summary>
		/// <param name="xmlFile">xmlFile</param>
		[MethodImpl(MethodImplOptions.NoInlining)] public XmlRule(string xmlFile)
		{
			// This must be set before GetConfigPath runs, since that method reads it. With this
			// value the program-folder branch is taken.
			_pathType = "1subdir2";
			this._xmlFilePath =  GetConfigPath(xmlFile);
		}


		/// <summary>
		/// 配置文件的路径(XML 或 ini文件)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private string GetConfigPath(string xmlFile)
		{
			string _mapPath;
			// In the program-folder branch the directory ends in a separator, so xmlFile is
			// relative: "C:\App\app.exe" and "rule.xml" give "C:\App\rule.xml".
			// Otherwise HttpContext.Current must be non-null, so outside a web request this
			// throws.
			if(this._pathType.Equals("1subdir2"))
			{
				// Window  服务
				_mapPath  = Application.ExecutablePath.Substring(0,Application.ExecutablePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
				_mapPath += xmlFile;
			}
			else
			{
				// WEB 站点
				_mapPath = System.Web.HttpContext.Current.Server.MapPath(xmlFile);
			}

			return  _mapPath;

		}

		/// <summary>
		/// 返回值
		/// </summary>
		/// <param name="xmlNode">XmlNode</param>
		[MethodImpl(MethodImplOptions.NoInlining)] public string getXmlNodeValue(string xmlNode)
		{
			// A null or empty path gives "". Any exception from the read is returned as its
			// message text in place of the value.
			if(_xmlFilePath!=null && _xmlFilePath.Length>0)
			{
				XmlOperator ctl = new XmlOperator(_xmlFilePath);
				try{
					return ctl.GetXmlNodeValue(xmlNode);
				}catch(Exception ex)
				{
					return ex.Message;
				}finally
				{
					if(ctl!=null)
					{
						ctl = null;
					}
				}
			}
			return "";
		}

		/// <summary>
		/// 返回值
		/// </summary>
		/// <param name="xmlNode">XmlNode</param>
		/// <param name="Properties">Properties</param>
		[MethodImpl(MethodImplOptions.NoInlining)] public string getXmlNodePropertiesValue(string xmlNode,string Properties)
		{
			if(_xmlFilePath!=null && _xmlFilePath.Length>0)
			{
				
				XmlOperator ctl = new XmlOperator(_xmlFilePath);
				try{
					return ctl.GetXmlNodeAttributeValue(xmlNode,Properties);
				}catch(Exception)
				{
					return "";
				}finally
				{
					if(ctl!=null)
					{
						ctl = null;
					}
				}
			}
			return "";
		}

		/// <summary>
		/// 返回值
		/// </summary>
		/// <param name="xmlNode">XmlNode</param>
		/// <param name="Properties">Properties</param>
		/// <param name="PropertiesValues">PropertiesValues</param>
		[MethodImpl(MethodImplOptions.NoInlining)] public string getXmlNodePropertiesValue(string xmlNode,string Properties,string PropertiesValues)
		{
			if(_xmlFilePath!=null && _xmlFilePath.Length>0)
			{
				
				XmlOperator ctl = new XmlOperator(_xmlFilePath);
				try{
					// For example, "Rules/Col", "name" and "cf01" become
					// "Rules/Col[@name='cf01']". PropertiesValues must not contain a single quote,
					// or the expression no longer parses.
					string _strNew = string.Format("{0}[@{1}='{2}']",xmlNode,Properties,PropertiesValues);
					return ctl.GetXmlNodeValue(_strNew);
				}catch(Exception)
				{
					return "";
				}finally
				{
					if(ctl!=null)
					{
						ctl = null;
					}
				}
			}
			return "";
		}
    }
}
