/*
 * Holds one permission entry: a key string paired with a flag saying whether that permission is
 * granted.
 */
namespace BravaTec.EasyMoneyBasic
{
    /// <summary>
	/// ApplicationPermission 的摘要说明。
	/// </summary>
	public class ApplicationPermission
	{
		private string _sPermissionKey;
		/// <summary>
		/// This stays false until it is set, so a new entry counts as not granted.
		/// </summary>
		private bool _bIsPermission;

		public ApplicationPermission()
		{
			_sPermissionKey = string.Empty;
		}

		public ApplicationPermission(string NewPermissionKey)
		{
			_sPermissionKey = string.Empty;
			// The key is assigned through the property setter, which stores the value as given,
			// including null.
			this.PermissionKey = NewPermissionKey;
		}

		#region 属性

		public string PermissionKey
		{
			get
			{
				return _sPermissionKey;
			}
			set
			{
				_sPermissionKey = value;
			}
		}

		public bool PermissionValue
		{
			get
			{
				return _bIsPermission;
			}
			set
			{
				_bIsPermission = value;
			}
		}

		#endregion
	}
}
