/*
 * Maps rows of the housesell table to and from HousesellDT records. Each method builds its SQL by
 * string concatenation and runs it through the inherited ExecuteForInt or ExecuteForDataTable.
 * Add, Edit and Delete each run one statement and report true only when ExecuteForInt returns
 * exactly 1. Get copies one row field by field into a fresh HousesellDT, GetList returns the whole
 * table, and GetTopList returns a limited, newest-first slice filtered by a predicate the caller
 * writes. Every method rethrows what the database layer throws, so a failure reaches the caller as
 * an exception, not as a false or empty result.
 */
using System;
using System.Data;
using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Structure;
using Solrizo.Common.Database;
using Solrizo.Utils;

namespace Solrizo.DravoLia.DB
{
    public class HousesellDB : BaseDB
    {
        public HousesellDB(DBOperate oper)
            : base(oper)
        {
        }
        /// <summary>
        /// Inserts one listing with every column except sid, which the statement never supplies.
        /// Text fields go through StringUtils.ToSQL and are quoted. sellprice, perprice, area,
        /// validdate, isvalid, istop, isurgent and memsid are written unquoted. regdate is quoted
        /// but written by its default string conversion, so its text follows the current culture.
        /// </summary>
        public Boolean Add(HousesellDT detail)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "INSERT INTO housesell (housename,housezone,type,builddate,sellprice,perprice,area,areaexplain,wuye,chanquan,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,logo,memsid,memtype,bianhao,param1) VALUES ('" + StringUtils.ToSQL(detail.housename) + "','" + StringUtils.ToSQL(detail.housezone) + "','" + StringUtils.ToSQL(detail.type) + "','" + StringUtils.ToSQL(detail.builddate) + "'," + detail.sellprice + "," + detail.perprice + "," + detail.area + ",'" + StringUtils.ToSQL(detail.areaexplain) + "','" + StringUtils.ToSQL(detail.wuye) + "','" + StringUtils.ToSQL(detail.chanquan) + "','" + StringUtils.ToSQL(detail.address) + "','" + StringUtils.ToSQL(detail.head) + "','" + StringUtils.ToSQL(detail.stair) + "','" + StringUtils.ToSQL(detail.total) + "','" + StringUtils.ToSQL(detail.housestair) + "','" + StringUtils.ToSQL(detail.structure) + "','" + StringUtils.ToSQL(detail.houseset) + "','" + StringUtils.ToSQL(detail.aroundset) + "','" + StringUtils.ToSQL(detail.traffic) + "','" + StringUtils.ToSQL(detail.fitment) + "','" + detail.regdate + "'," + detail.validdate + ",'" + StringUtils.ToSQL(detail.beizhu) + "','" + StringUtils.ToSQL(detail.cman) + "','" + StringUtils.ToSQL(detail.ctel) + "','" + StringUtils.ToSQL(detail.cmobile) + "','" + StringUtils.ToSQL(detail.cemail) + "'," + detail.isvalid + "," + detail.istop + "," + detail.isurgent + ",'" + StringUtils.ToSQL(detail.logo) + "'," + detail.memsid + ",'" + StringUtils.ToSQL(detail.memtype) + "','" + StringUtils.ToSQL(detail.bianhao) + "','" + StringUtils.ToSQL(detail.param1) + "')";
            try
            {
                iResult = ExecuteForInt(sSQL);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            // Any result other than exactly 1, such as 0, is reported as false.
            if (iResult == 1) return true; else return false;
        }

        /// <summary>
        /// Overwrites every listed column of the row whose sid equals detail.sid. The caller should
        /// therefore pass a record loaded with Get and then changed, because fields left at their
        /// defaults would replace the stored values. If no row has that sid, the UPDATE changes
        /// nothing, and the method returns false unless ExecuteForInt returns 1.
        /// </summary>
        public Boolean Edit(HousesellDT detail)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "UPDATE housesell set housename='" + StringUtils.ToSQL(detail.housename) + "',housezone='" + StringUtils.ToSQL(detail.housezone) + "',type='" + StringUtils.ToSQL(detail.type) + "',builddate='" + StringUtils.ToSQL(detail.builddate) + "',sellprice=" + detail.sellprice + ",perprice=" + detail.perprice + ",area=" + detail.area + ",areaexplain='" + StringUtils.ToSQL(detail.areaexplain) + "',wuye='" + StringUtils.ToSQL(detail.wuye) + "',chanquan='" + StringUtils.ToSQL(detail.chanquan) + "',address='" + StringUtils.ToSQL(detail.address) + "',head='" + StringUtils.ToSQL(detail.head) + "',stair='" + StringUtils.ToSQL(detail.stair) + "',total='" + StringUtils.ToSQL(detail.total) + "',housestair='" + StringUtils.ToSQL(detail.housestair) + "',structure='" + StringUtils.ToSQL(detail.structure) + "',houseset='" + StringUtils.ToSQL(detail.houseset) + "',aroundset='" + StringUtils.ToSQL(detail.aroundset) + "',traffic='" + StringUtils.ToSQL(detail.traffic) + "',fitment='" + StringUtils.ToSQL(detail.fitment) + "',regdate='" + detail.regdate + "',validdate=" + detail.validdate + ",beizhu='" + StringUtils.ToSQL(detail.beizhu) + "',cman='" + StringUtils.ToSQL(detail.cman) + "',ctel='" + StringUtils.ToSQL(detail.ctel) + "',cmobile='" + StringUtils.ToSQL(detail.cmobile) + "',cemail='" + StringUtils.ToSQL(detail.cemail) + "',isvalid=" + detail.isvalid + ",istop=" + detail.istop + ",isurgent=" + detail.isurgent + ",logo='" + StringUtils.ToSQL(detail.logo) + "',memsid=" + detail.memsid + ",memtype='" + StringUtils.ToSQL(detail.memtype) + "',bianhao='" + StringUtils.ToSQL(detail.bianhao) + "',param1='" + StringUtils.ToSQL(detail.param1) + "' where (sid=" + detail.sid + ")";
            try
            {
                iResult = ExecuteForInt(sSQL);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            if (iResult == 1) return true; else return false;
        }

        /// <summary>
        /// sid is an int, so it is embedded directly without quoting.
        /// </summary>
        public Boolean Delete(int sid)
        {
            int iResult = 0;
            string sSQL;
            sSQL = "DELETE FROM housesell where (sid=" + sid + ")";
            try
            {
                iResult = ExecuteForInt(sSQL);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            if (iResult == 1) return true; else return false;
        }

        /// <summary>
        /// Always returns a HousesellDT. When no row has the given sid, the fields keep whatever
        /// values a new HousesellDT starts with, and no exception is raised.
        /// </summary>
        public HousesellDT Get(int sid)
        {
            HousesellDT detail = new HousesellDT();
            try
            {
                string sSQL;
                sSQL = "select * from housesell where (sid=" + sid + ")";
                DataTable dt = ExecuteForDataTable(sSQL);
                DataRow dr = null;
                int rowsCount = dt.Rows.Count;

                // Only row 0 is read, even if the query returns more than one row.
                if (rowsCount > 0)
                {
                    dr = dt.Rows[0];

                    detail.sid = Convert.ToInt32(dr["sid"]);
                    detail.housename = Convert.ToString(dr["housename"]);
                    detail.housezone = Convert.ToString(dr["housezone"]);
                    detail.type = Convert.ToString(dr["type"]);
                    detail.builddate = Convert.ToString(dr["builddate"]);
                    detail.sellprice = Convert.ToDouble(dr["sellprice"]);
                    detail.perprice = Convert.ToDouble(dr["perprice"]);
                    detail.area = Convert.ToDouble(dr["area"]);
                    detail.areaexplain = Convert.ToString(dr["areaexplain"]);
                    detail.wuye = Convert.ToString(dr["wuye"]);
                    detail.chanquan = Convert.ToString(dr["chanquan"]);
                    detail.address = Convert.ToString(dr["address"]);
                    detail.head = Convert.ToString(dr["head"]);
                    detail.stair = Convert.ToString(dr["stair"]);
                    detail.total = Convert.ToString(dr["total"]);
                    detail.housestair = Convert.ToString(dr["housestair"]);
                    detail.structure = Convert.ToString(dr["structure"]);
                    detail.houseset = Convert.ToString(dr["houseset"]);
                    detail.aroundset = Convert.ToString(dr["aroundset"]);
                    detail.traffic = Convert.ToString(dr["traffic"]);
                    detail.fitment = Convert.ToString(dr["fitment"]);
                    // regdate comes back as a DateTime and validdate as an int, matching how Add
                    // and Edit write them.
                    detail.regdate = Convert.ToDateTime(dr["regdate"]);
                    detail.validdate = Convert.ToInt32(dr["validdate"]);
                    detail.beizhu = Convert.ToString(dr["beizhu"]);
                    detail.cman = Convert.ToString(dr["cman"]);
                    detail.ctel = Convert.ToString(dr["ctel"]);
                    detail.cmobile = Convert.ToString(dr["cmobile"]);
                    detail.cemail = Convert.ToString(dr["cemail"]);
                    detail.isvalid = Convert.ToInt32(dr["isvalid"]);
                    detail.istop = Convert.ToInt32(dr["istop"]);
                    detail.isurgent = Convert.ToInt32(dr["isurgent"]);
                    detail.logo = Convert.ToString(dr["logo"]);
                    detail.memsid = Convert.ToInt32(dr["memsid"]);
                    detail.memtype = Convert.ToString(dr["memtype"]);
                    detail.bianhao = Convert.ToString(dr["bianhao"]);
                    detail.param1 = Convert.ToString(dr["param1"]);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
            return detail;
        }

        /// <summary>
        /// Returns every housesell row with all columns, with no filter and no ORDER BY.
        /// </summary>
        public DataTable GetList()
        {
            DataTable dt = null;
            try
            {
                string sSQL;
                sSQL = "select * from housesell";
                dt = ExecuteForDataTable(sSQL);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {

            }
            return dt;
        }
        
        /// <summary>
        /// condition is pasted verbatim after WHERE, so it must be a complete, non-empty SQL
        /// predicate. For example, top=8 and condition "istop=1" give "select top 8 sid,... from
        /// housesell where istop=1 order by regdate desc".
        /// </summary>
        public DataTable GetTopList(int top, string condition)
        {
            DataTable dt = null;
            try
            {
                // sellprice and area are rounded to two decimals but keep their column names.
                // bianhao and param1 are not selected, so rows from this method do not carry those
                // columns.
                string sField = "sid,housename,housezone,type,builddate,round(sellprice,2) as sellprice,perprice,round(area,2) as area,areaexplain,wuye,chanquan,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,logo,memsid,memtype,memsid,memtype";
                string sSQL;
                // TOP n is SQL Server syntax and limits the rows after the ORDER BY on regdate,
                // newest first.
                sSQL = "select top " + top.ToString() + " " + sField + " from housesell where " + condition + " order by regdate desc";
                dt = ExecuteForDataTable(sSQL);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {

            }
            return dt;
        }


    }
}
