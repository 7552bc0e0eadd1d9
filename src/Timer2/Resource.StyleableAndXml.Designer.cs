#pragma warning disable 1591

namespace Timer2 {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.1.111")]
	public partial class Resource {
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		
		public partial class Xml {
			
			public const int image_share_filepaths = 2131951616;
			
			public const int xamarin_essentials_fileprovider_file_paths = 2131951617;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
