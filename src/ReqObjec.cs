/*
 * Declares a sealed class holding one private name string and an empty constructor.
 */
namespace WebBLL
{
	public sealed class ReqObjec
	{
		private string m_ClassName = "ReqObject";
		public ReqObjec()
		{
			
		}
	}
}
