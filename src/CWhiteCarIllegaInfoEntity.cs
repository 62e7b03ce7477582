/*
 * Holds one vehicle violation record (plate, device id, address, vehicle and violation type,
 * content, collecting department, two picture fields, speed, created and edited times, display
 * flag) and stores it through stored procedures via CDAL. The flow matches the other entities: the
 * constructor marks the object new with empty strings, and DataFromSource loads a row and clears
 * the flags. When loading, a null date becomes DateTime.MinValue, a null IsShow becomes false and
 * a null SeqNo becomes 0, and NewCode then copies SeqNo. Save maps the flags to skip, NEW, EDIT or
 * DELETE and sends every field in a fixed order.
 */
namespace WebBLL{using System; using System.Data; using System.Data.SqlClient; using System.Data.OleDb; using SecWiboDal; using System.Collections;
///<summary>
///CWhiteCarIllegaInfoEntity:表示所有資料的基礎類別
/// </summary>
[Serializable]
public class CWhiteCarIllegaInfoEntity {public static readonly string ClassName = "CWhiteCarIllegaInfoEntity";
/// <summary>
/// Speed is kept and sent as text, not as a number. IsShow is sent as an integer through
/// CUtility.BoolToInt.
/// </summary>
private int m_SeqNo;private string m_CarNo;private string m_AssertId;private string m_IllegalAddress;private string m_CarType;private string m_IllegalType;private string m_IllegalContent;private string m_CollectionDepart;private string m_IllegalPic;private string m_IllegalPic2;private string m_Speed;private DateTime m_CreatedTime;private DateTime m_EditTime;private bool m_IsShow;private int m_NewCode; private bool m_IsNewAdded; private bool m_IsDeleted;private int m_AddedOrderNo;private string m_CallerLanguage;///<summary>///序號///</summary>
/// <summary>
/// A value of 0 marks a record never loaded or keyed. Save rejects EDIT and DELETE for it.
/// </summary>
public int SeqNo{get{ return m_SeqNo;}set{ m_SeqNo=value;}}
///<summary>///車牌號碼///</summary>
public string CarNo{get{ return m_CarNo;}set{ m_CarNo=value;}}
///<summary>///設備編號///</summary>
public string AssertId{get{ return m_AssertId;}set{ m_AssertId=value;}}
///<summary>///違規地址///</summary>
public string IllegalAddress{get{ return m_IllegalAddress;}set{ m_IllegalAddress=value;}}
///<summary>///車輛類型///</summary>
public string CarType{get{ return m_CarType;}set{ m_CarType=value;}}
///<summary>///違規類型///</summary>
public string IllegalType{get{ return m_IllegalType;}set{ m_IllegalType=value;}}
///<summary>///違規內容///</summary>
public string IllegalContent{get{ return m_IllegalContent;}set{ m_IllegalContent=value;}}
///<summary>///採集部門///</summary>
public string CollectionDepart{get{ return m_CollectionDepart;}set{ m_CollectionDepart=value;}}
///<summary>///違法照片///</summary>
public string IllegalPic{get{ return m_IllegalPic;}set{ m_IllegalPic=value;}}
///<summary>///違法照片2///</summary>
public string IllegalPic2{get{ return m_IllegalPic2;}set{ m_IllegalPic2=value;}}
///<summary>///車速///</summary>
public string Speed{get{ return m_Speed;}set{ m_Speed=value;}}
///<summary>///建立日期///</summary>
public DateTime CreatedTime{get{ return m_CreatedTime;}set{ m_CreatedTime=value;}}
///<summary>///修改日期///</summary>
public DateTime EditTime{get{ return m_EditTime;}set{ m_EditTime=value;}}
///<summary>///是否顯示///</summary>
public bool IsShow{get{ return m_IsShow;}set{ m_IsShow=value;}}
///<summary>///流水號///</summary>
public int NewCode{get{ return m_NewCode;}set{ m_NewCode=value;}}
///<summary>///是否為新增///</summary>
public bool IsNewAdded{get{ return m_IsNewAdded;}set{ m_IsNewAdded=value;}}
///<summary>///是否刪除///</summary>
public bool IsDeleted{get{ return m_IsDeleted;}set{ m_IsDeleted=value;}}
///<summary>///物件新增排序號///</summary>
public int AddedOrderNo{get{ return m_AddedOrderNo;}set{ m_AddedOrderNo=value;}}
///<summary>///顯示訊息語系///</summary>
public string CallerLanguage{get{ return m_CallerLanguage;}set{ m_CallerLanguage=value;}}
///<summary>///預設建構子///</summary>
public CWhiteCarIllegaInfoEntity(){ SetDefaultValue();}
///<summary>///複製///</summary>
public CWhiteCarIllegaInfoEntity Copy(){
// The constructor's defaults are overwritten field by field, including both flags, so the copy
// behaves the same way in Save.
CWhiteCarIllegaInfoEntity otarget = new CWhiteCarIllegaInfoEntity();
otarget.SeqNo=m_SeqNo;
otarget.CarNo=m_CarNo;
otarget.AssertId=m_AssertId;
otarget.IllegalAddress=m_IllegalAddress;
otarget.CarType=m_CarType;
otarget.IllegalType=m_IllegalType;
otarget.IllegalContent=m_IllegalContent;
otarget.CollectionDepart=m_CollectionDepart;
otarget.IllegalPic=m_IllegalPic;
otarget.IllegalPic2=m_IllegalPic2;
otarget.Speed=m_Speed;
otarget.CreatedTime=m_CreatedTime;
otarget.EditTime=m_EditTime;
otarget.IsShow=m_IsShow;
otarget.NewCode=m_NewCode;
otarget.IsNewAdded=m_IsNewAdded;
otarget.IsDeleted=m_IsDeleted; otarget.AddedOrderNo=m_AddedOrderNo;
return otarget;}
///<summary>///儲存///</summary>
public bool Save(CDAL poDAL){ string sAction;CDAL odal;if(this.IsNewAdded){if(this.IsDeleted){return true;}else{ sAction = "NEW";} }else{ if(this.IsDeleted){ sAction="DELETE"; }else{ sAction="EDIT"; } }
// Example: IsNewAdded false, IsDeleted true and SeqNo 0 resolves to DELETE, which throws here
// before any database work. With IsNewAdded true and IsDeleted true, Save has already returned
// true.
if (sAction != "NEW"){if( m_SeqNo==0){ throw new Exception(ClassName + ".Save:SeqNo can not be empty."); }}
// A CDAL passed in belongs to the caller and stays open. A null argument makes this call create
// its own CDAL and close it.
if (poDAL == null){odal = new CDAL();}else { odal = poDAL; }
try{
// Deletion needs only the key, which is sent to the select/delete procedure.
if(sAction=="DELETE"){odal.CmdType = CmdType.StoredProcedure;odal.ExecNonQuery("WhiteCarIllegaInfoSelDel_sp","'zh-tw'","'DELETE'",m_SeqNo);}
else{
// The argument order has to match the procedure's parameters. Save does not stamp CreatedTime or
// EditTime, so a new object sends DateTime's default unless the caller assigns them first.
odal.CmdType =CmdType.StoredProcedure;odal.ExecNonQuery("WhiteCarIllegaInfoNewEdt_sp","'zh-tw'",sAction,m_SeqNo,CUtility.ToSQL(m_CarNo,"STRING"),CUtility.ToSQL(m_AssertId,"STRING"),CUtility.ToSQL(m_IllegalAddress,"STRING"),CUtility.ToSQL(m_CarType,"STRING"),CUtility.ToSQL(m_IllegalType,"STRING"),CUtility.ToSQL(m_IllegalContent,"STRING"),CUtility.ToSQL(m_CollectionDepart,"STRING"),CUtility.ToSQL(m_IllegalPic,"STRING"),CUtility.ToSQL(m_IllegalPic2,"STRING"),CUtility.ToSQL(m_Speed,"STRING"),CUtility.ToSQL(m_CreatedTime,"DATE"),CUtility.ToSQL(m_EditTime,"DATE"),CUtility.BoolToInt(m_IsShow),m_NewCode);
}
// Closes only a connection opened by this call, and the catch path mirrors this before it rethrows
// with the class name prefixed.
if (poDAL == null){odal.CloseConn();}
// True covers both NEW and EDIT; errors never yield false because they surface as exceptions.
return true;
}catch(Exception ex){if (poDAL == null){odal.CloseConn();} throw new Exception(ClassName + ".Save:" + ex.Message);}
}
///<summary>///預設資料///</summary>
private void SetDefaultValue()
{m_IsNewAdded=true;m_IsDeleted=false;m_CarNo="";m_AssertId="";m_IllegalAddress="";m_CarType="";m_IllegalType="";m_IllegalContent="";m_CollectionDepart="";m_IllegalPic="";m_IllegalPic2="";m_Speed="";
}
///<summary>///從資料來源(DataReader)讀取資料///</summary>
public void DataFromSource(IDataReader pdr)
{m_IsNewAdded=false;m_IsDeleted=false;m_SeqNo=Convert.ToInt32( pdr["SeqNo"]==DBNull.Value? 0:pdr["SeqNo"]);m_CarNo=pdr["CarNo"]==DBNull.Value?string.Empty:pdr["CarNo"].ToString().Trim();m_AssertId=pdr["AssertId"]==DBNull.Value?string.Empty:pdr["AssertId"].ToString().Trim();m_IllegalAddress=pdr["IllegalAddress"]==DBNull.Value?string.Empty:pdr["IllegalAddress"].ToString().Trim();m_CarType=pdr["CarType"]==DBNull.Value?string.Empty:pdr["CarType"].ToString().Trim();m_IllegalType=pdr["IllegalType"]==DBNull.Value?string.Empty:pdr["IllegalType"].ToString().Trim();m_IllegalContent=pdr["IllegalContent"]==DBNull.Value?string.Empty:pdr["IllegalContent"].ToString().Trim();m_CollectionDepart=pdr["CollectionDepart"]==DBNull.Value?string.Empty:pdr["CollectionDepart"].ToString().Trim();m_IllegalPic=pdr["IllegalPic"]==DBNull.Value?string.Empty:pdr["IllegalPic"].ToString().Trim();m_IllegalPic2=pdr["IllegalPic2"]==DBNull.Value?string.Empty:pdr["IllegalPic2"].ToString().Trim();m_Speed=pdr["Speed"]==DBNull.Value?string.Empty:pdr["Speed"].ToString().Trim();m_CreatedTime=Convert.ToDateTime( pdr["CreatedTime"]==DBNull.Value? null:pdr["CreatedTime"]);m_EditTime=Convert.ToDateTime( pdr["EditTime"]==DBNull.Value? null:pdr["EditTime"]);m_IsShow=Convert.ToBoolean( pdr["IsShow"]==DBNull.Value? 0:pdr["IsShow"]);m_NewCode = m_SeqNo;
}
}}
