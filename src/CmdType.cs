namespace SecWiboDal
{
	/// <summary>
	/// The command kinds that the business classes set on CDAL. They do not change how a call runs:
	/// a call with arguments is a procedure call, one without is SQL text.
	/// </summary>
	public enum CmdType
	{
		ADOCmd,
		AdoStoreProc,
		AdoTextSQL,
		Other,
		Parameterized,
		Procedure,
		Query,
		QueryText,
		SP,
		SPName,
		SQL,
		SQLATTACH,
		SQLStatement,
		SQLString,
		SQLTEXT,
		SelSql,
		SingleSql,
		SingleTable,
		Sp,
		Spn,
		Sql,
		SqlCommand,
		SqlString,
		SqlText,
		StoreDProcedure,
		StorePocedure,
		StoreProc,
		StoreProceduce,
		StoreProcedure,
		StoredPrd,
		StoredProc,
		StoredProcedure,
		TableDirect,
		Text,
		TextOnly,
		TextSQL,
		TextSql,
		UserOwnSql,
		View,
	}
}
