/*
 * Option enums for HTTP requests: posted data form, result form, cookie form.
 */
namespace Cash.Support.Net {
	///发送数据格式类型
	public enum PostDataType {
		String,
		Byte,
		FilePath
	}

	public enum ResultType {
		String,
		Byte
	}

	public enum ResultCookieType {
		String,
		CookieCollection
	}
}
