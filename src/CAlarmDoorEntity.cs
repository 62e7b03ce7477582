/*
 * Holds one door-event record (controller, card, staff, holder, in/out type, time, alarm status)
 * and writes it to the database through stored procedures on the SecWiboDal CDAL layer. A freshly
 * built object is flagged as new, with empty strings. DataFromSource fills it from the current
 * reader row: it trims text, turns database nulls into empty string, 0 or DateTime.MinValue,
 * clears both flags and copies SeqNO into NewCode. Save then reads IsNewAdded and IsDeleted to
 * choose between skipping the record, inserting it, updating it or deleting it.
 */
namespace WebBLL{using System; using System.Data; using System.Data.SqlClient; using System.Data.OleDb; using SecWiboDal; using System.Collections;
///<summary>
///CAlarmDoorEntity:表示所有資料的基礎類別
/// </summary>
[Serializable]
public class CAlarmDoorEntity {public static readonly string ClassName = "CAlarmDoorEntity";
/// <summary>
/// IsNewAdded and IsDeleted together decide what Save does. NewCode is set equal to SeqNO whenever
/// a row is loaded, and Save passes it as the last procedure argument.
/// </summary>
private int m_SeqNO;private string m_ControllerName;private string m_CardID;private string m_Satff;private string m_Holder;private string m_InOutTypeName;private DateTime m_IODatetime;private string m_AlarmStatus;private int m_NewCode; private bool m_IsNewAdded; private bool m_IsDeleted;private int m_AddedOrderNo;private string m_CallerLanguage;///<summary>///序號///</summary>
/// <summary>
/// A value of 0 means the record has no key yet. Save refuses EDIT and DELETE while it is 0.
/// </summary>
public int SeqNO{get{ return m_SeqNO;}set{ m_SeqNO=value;}}
///<summary>///機台///</summary>
public string ControllerName{get{ return m_ControllerName;}set{ m_ControllerName=value;}}
///<summary>///卡號///</summary>
public string CardID{get{ return m_CardID;}set{ m_CardID=value;}}
///<summary>///員工///</summary>
public string Satff{get{ return m_Satff;}set{ m_Satff=value;}}
///<summary>///持卡人///</summary>
public string Holder{get{ return m_Holder;}set{ m_Holder=value;}}
///<summary>///開啟方式///</summary>
public string InOutTypeName{get{ return m_InOutTypeName;}set{ m_InOutTypeName=value;}}
///<summary>///開啟時間///</summary>
public DateTime IODatetime{get{ return m_IODatetime;}set{ m_IODatetime=value;}}
///<summary>///流水號///</summary>
public int NewCode{get{ return m_NewCode;}set{ m_NewCode=value;}}
///<summary>///警報狀態///</summary>
public string AlarmStatus{get{ return m_AlarmStatus;}set{ m_AlarmStatus=value;}}
///<summary>///是否為新增///</summary>
public bool IsNewAdded{get{ return m_IsNewAdded;}set{ m_IsNewAdded=value;}}
///<summary>///是否刪除///</summary>
public bool IsDeleted{get{ return m_IsDeleted;}set{ m_IsDeleted=value;}}
///<summary>///物件新增排序號///</summary>
public int AddedOrderNo{get{ return m_AddedOrderNo;}set{ m_AddedOrderNo=value;}}
///<summary>///顯示訊息語系///</summary>
public string CallerLanguage{get{ return m_CallerLanguage;}set{ m_CallerLanguage=value;}}
///<summary>///預設建構子///</summary>
public CAlarmDoorEntity(){ SetDefaultValue();}
///<summary>///複製///</summary>
public CAlarmDoorEntity Copy(){
// The constructor sets the defaults first, and the fields are then overwritten one by one. The
// flags are copied too, so calling Save on the copy picks the same action as on the source.
CAlarmDoorEntity otarget = new CAlarmDoorEntity();
otarget.SeqNO=m_SeqNO;
otarget.ControllerName=m_ControllerName;
otarget.CardID=m_CardID;
otarget.Satff=m_Satff;
otarget.Holder=m_Holder;
otarget.InOutTypeName=m_InOutTypeName;
otarget.IODatetime=m_IODatetime;
otarget.AlarmStatus=m_AlarmStatus;
otarget.NewCode=m_NewCode;
otarget.IsNewAdded=m_IsNewAdded;
otarget.IsDeleted=m_IsDeleted; otarget.AddedOrderNo=m_AddedOrderNo;
return otarget;}
///<summary>///儲存///</summary>
public bool Save(CDAL poDAL){ string sAction;CDAL odal;if(this.IsNewAdded){if(this.IsDeleted){return true;}else{ sAction = "NEW";} }else{ if(this.IsDeleted){ sAction="DELETE"; }else{ sAction="EDIT"; } }
// Example: a loaded row has IsNewAdded false and IsDeleted false, so the action is EDIT. If SeqNO
// is still 0, this throws before any connection is opened.
if (sAction != "NEW"){if( m_SeqNO==0){ throw new Exception(ClassName + ".Save:SeqNO can not be empty."); }}
// When the caller passes a CDAL, the call runs on that connection and leaves it open for the
// caller. Otherwise a private CDAL is created here and closed on both the success and failure
// paths.
if (poDAL == null){odal = new CDAL();}else { odal = poDAL; }
try{
// DELETE sends only the key to the delete procedure.
if(sAction=="DELETE"){odal.CmdType = CmdType.StoredProcedure;odal.ExecNonQuery("AlarmDoorSelDel_sp","'zh-tw'","'DELETE'",m_SeqNO);}
else{
// NEW and EDIT share one procedure, and sAction selects between them. Strings and the date are
// formatted by CUtility.ToSQL with a type tag, and the argument order must match the procedure's
// parameters.
odal.CmdType =CmdType.StoredProcedure;odal.ExecNonQuery("AlarmDoorNewEdt_sp","'zh-tw'",sAction,m_SeqNO,CUtility.ToSQL(m_ControllerName,"STRING"),CUtility.ToSQL(m_CardID,"STRING"),CUtility.ToSQL(m_Satff,"STRING"),CUtility.ToSQL(m_Holder,"STRING"),CUtility.ToSQL(m_InOutTypeName,"STRING"),CUtility.ToSQL(m_IODatetime,"DATE"),CUtility.ToSQL(this.AlarmStatus,"STRING"),m_NewCode);
}
// Only a connection opened by this call is closed. The catch block does the same and then rethrows
// with the class name prefixed.
if (poDAL == null){odal.CloseConn();}
return true;
}catch(Exception ex){if (poDAL == null){odal.CloseConn();} throw new Exception(ClassName + ".Save:" + ex.Message);}
}
///<summary>///預設資料///</summary>
private void SetDefaultValue()
{m_IsNewAdded=true;m_IsDeleted=false;m_ControllerName="";m_CardID="";m_Satff="";m_Holder="";m_InOutTypeName="";this.AlarmStatus="";
}
///<summary>///從資料來源(DataReader)讀取資料///</summary>
public void DataFromSource(IDataReader pdr)
{m_IsNewAdded=false;m_IsDeleted=false;m_SeqNO=Convert.ToInt32( pdr["SeqNO"]==DBNull.Value? 0:pdr["SeqNO"]);m_ControllerName=pdr["ControllerName"]==DBNull.Value?string.Empty:pdr["ControllerName"].ToString().Trim();m_CardID=pdr["CardID"]==DBNull.Value?string.Empty:pdr["CardID"].ToString().Trim();m_Satff=pdr["Satff"]==DBNull.Value?string.Empty:pdr["Satff"].ToString().Trim();m_Holder=pdr["Holder"]==DBNull.Value?string.Empty:pdr["Holder"].ToString().Trim();m_InOutTypeName=pdr["InOutTypeName"]==DBNull.Value?string.Empty:pdr["InOutTypeName"].ToString().Trim();m_IODatetime=Convert.ToDateTime( pdr["IODatetime"]==DBNull.Value? null:pdr["IODatetime"]);m_AlarmStatus=pdr["AlarmStatus"]==DBNull.Value?string.Empty:pdr["AlarmStatus"].ToString().Trim();m_NewCode = m_SeqNO;
}
}}
