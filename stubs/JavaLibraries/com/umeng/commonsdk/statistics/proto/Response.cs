// Stand-in for the analytics SDK's Response (a Java class, a generated struct of the service's
// answer): the required resp_code and the optional msg and imprint, each with its "is set" state,
// copies, clear and validate.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace com.umeng.commonsdk.statistics.proto
{
	public class Response
	{
		// Each field and how the struct holds it.
		public static readonly IDictionary metaDataMap = new ReadOnlyDictionary<string, string> (new Dictionary<string, string> {
			{ "resp_code", "required i32" },
			{ "msg", "optional string" },
			{ "imprint", "optional Imprint" },
		});

		public int resp_code;
		bool resp_codeIsSet;
		string msg;
		object imprint;

		public Response ()
		{
		}

		public Response (int resp_code)
		{
			setResp_code (resp_code);
		}

		public Response (Response other)
		{
			resp_code = other.resp_code;
			resp_codeIsSet = other.resp_codeIsSet;
			msg = other.msg;
			imprint = other.imprint;
		}

		public Response deepCopy () => new Response (this);

		public void clear ()
		{
			resp_code = 0;
			resp_codeIsSet = false;
			msg = null;
			imprint = null;
		}

		public int getResp_code () => resp_code;

		public Response setResp_code (int resp_code)
		{
			this.resp_code = resp_code;
			resp_codeIsSet = true;
			return this;
		}

		public void unsetResp_code ()
		{
			resp_codeIsSet = false;
		}

		public bool isSetResp_code () => resp_codeIsSet;

		public void setResp_codeIsSet (bool value)
		{
			resp_codeIsSet = value;
		}

		public string getMsg () => msg;

		public Response setMsg (string msg)
		{
			this.msg = msg;
			return this;
		}

		public void unsetMsg ()
		{
			msg = null;
		}

		public bool isSetMsg () => msg != null;

		public void setMsgIsSet (bool value)
		{
			if (!value)
				msg = null;
		}

		public void unsetImprint ()
		{
			imprint = null;
		}

		public bool isSetImprint () => imprint != null;

		public void setImprintIsSet (bool value)
		{
			if (!value)
				imprint = null;
		}

		public void validate ()
		{
			if (!resp_codeIsSet)
				throw new System.InvalidOperationException ("Required field 'resp_code' was not present! Struct: " + this);
		}

		public override string ToString () => $"Response(resp_code:{resp_code}, msg:{msg ?? "null"}" + (imprint != null ? ", imprint:" + imprint : "") + ")";
	}
}
