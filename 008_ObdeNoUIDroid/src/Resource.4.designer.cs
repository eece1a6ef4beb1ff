#pragma warning disable 1591

namespace ObdeNo.UI.Droid {
	
	
	/// <summary>
	///  This class is auto-generated go not modify it.
	/// </summary>
	public partial class Resource {
		
		public partial class Style {
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
