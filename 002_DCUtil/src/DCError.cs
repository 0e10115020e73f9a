namespace DCErrorHandling
{
	/// <summary>
	/// The result of an operation that reports errors instead of throwing: SUCCESS until SetError sets
	/// another type, with its message.
	/// </summary>
	public class DCError
	{
		public enum ErrorType
		{
			SUCCESS = 0,
			UNDEFINED,
			FAILED_TO_GET_VERSION_FROM_PATCHSERVER,
			FAILED_TO_READ_VERSION_FROM_PATCHSERVER,
			FAILED_TO_DOWNLOADMANAGER_INIT,
			PATCH_MANAGER_IS_NOT_INIT,
			ASSET_PATH_IS_NOT_FOUND,
			FAILED_TO_LOAD_ASSET_FROM_ASSETBUNDLE,
			FAILED_TO_LOAD_ASSETBUNDLE,
		}

		public ErrorType Error { get; private set; } = ErrorType.SUCCESS;
		public string Message { get; private set; } = string.Empty;

		public void SetError(ErrorType _type, string _message = "")
		{
			Error = _type;
			Message = _message ?? string.Empty;
		}

		public bool IsError()
		{
			return ErrorType.SUCCESS != Error;
		}

		public override string ToString()
		{
			return string.Format("{0}({1}): {2}", Error, (int)Error, Message);
		}
	}
}
