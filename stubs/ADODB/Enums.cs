// Stand-in for the ADODB COM interop library (Microsoft ActiveX Data Objects): only the enum members
// that Calrinix.Workflow and Calrinix.WorkflowEngine use, with the values ADO gives them.
namespace ADODB
{
	public enum CursorLocationEnum
	{
		adUseClient = 3
	}

	public enum CursorTypeEnum
	{
		adOpenKeyset = 1
	}

	public enum LockTypeEnum
	{
		adLockOptimistic = 3
	}

	public enum CommandTypeEnum
	{
		adCmdText = 1
	}
}
