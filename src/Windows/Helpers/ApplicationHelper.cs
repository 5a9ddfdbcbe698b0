/*
 * Creates one WPF Application on first use behind a double-checked lock; OnExplicitShutdown keeps
 * it alive when its windows close.
 */
using System.Windows;

namespace WpfUtils.Windows.Helpers {
	public static class ApplicationHelper {
		public static void CreateIfNotExist() {
			if(Application.Current != null)
				return;
			
			lock(_appLock) {
				if(Application.Current != null)
					return;
				
				new Application {ShutdownMode = ShutdownMode.OnExplicitShutdown};
			}
		}
		
		private static readonly object _appLock = new object();
	}
}
