/*
 * The library's localized messages. GetResourceManager serves the strings of LngRes.resx, which
 * is embedded in the assembly beside this class.
 */
using System.Resources;

namespace ZalleVia.QExport.Localization
{
	/// <exclude/>
	public static class LngRes
	{
		private static ResourceManager _resourceManager;

		public static ResourceManager GetResourceManager()
		{
			if (_resourceManager == null)
				_resourceManager = new ResourceManager(typeof(LngRes));
			return _resourceManager;
		}
	}
}
