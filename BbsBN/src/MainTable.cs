/*
 * Builds SQL text for a bulletin board and its news tables and hands it to the inherited BbsDB
 * helpers: ExecuteSqlDs and ExecuteSqlDsReapter return DataSets, ExecuteCount returns counts, and
 * ExecuteSql or ExecScalar run inserts, updates and deletes. Every query is one concatenated
 * string, so each value passes through SqlText, SqlNumber or an int parameter before it is joined
 * in. Boards live in bbsforum, topics and replies share bbsarticle (a reply's ArticleParent holds
 * its topic's ArticleId, a topic has 0), and authors join to bbsuser through UserCount. Paged
 * lists are meant to be read together with a Count method that uses the same filter, so the page
 * and the total agree.
 */
using System;
using System.Data;
using System.Data.OleDb;
using BbsDB;
using System.Web;
namespace BbsBN {
    public class MainTable:BbsDB.BbsDB
    {
        /// <summary>
        /// The constructor reads HttpContext.Current.Response, so an instance can only be created
        /// while a web request is running; outside a request HttpContext.Current is null and this
        /// line throws a NullReferenceException.
        /// </summary>
        public MainTable()//构造,打开debug
        {
            OpenDebug(System.Web.HttpContext.Current.Response.Output);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the '...' literal it is placed in.
        /// For example, O'Neil becomes O''Neil. A null input stays null, and concatenation then
        /// inserts nothing between the quotes.
        /// </summary>
        private static string SqlText(string value)
        {
            return value==null?null:value.Replace("'","''");
        }
        /// <summary>
        /// Turns the text into digits only when it parses as a long; otherwise the SQL keyword NULL
        /// is written instead. For example, "12" gives 12 and "abc" gives NULL, so the clause still
        /// has a value to compare against.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            return long.TryParse(value,out number)?number.ToString():"NULL";
        }

        /// <summary>
        /// Lists only the top-level boards (parent=0), ordered by MainOrder. The bool argument does
        /// not change the query.
        /// </summary>
        public DataSet MainType(bool IsParent,string tablename)
        {
            string commandtext = "Select  *  from  bbsforum where parent=0 order by MainOrder Asc";
            return ExecuteSqlDs(commandtext,tablename);	
        }
        /// <summary>
        /// Lists the child boards of the parent passed in, each with five correlated subqueries.
        /// ArticleCountTitle counts topics (ArticleParent=0), ArticleCount counts topics plus
        /// replies, and ArticleMotif, ArticleAuthor and ArticleDate come from the newest post in
        /// that board by ArticleDate desc. A board with no posts gets counts of 0 and nulls in the
        /// three latest-post columns.
        /// </summary>
        public DataSet MainType(string tablename,string parent)
        {
            string commandtext = "Select  *,(Select Count(ArticleId)  from bbsarticle where bbsforum.MainId= bbsarticle.ArticleType and ArticleParent=0) as ArticleCountTitle,(Select Count(ArticleId)  from bbsarticle where bbsforum.MainId= bbsarticle.ArticleType) as ArticleCount,(select top 1 ArticleMotif from  bbsarticle where bbsforum.MainId= bbsarticle.ArticleType order by ArticleDate desc) as ArticleMotif   ,(select top 1 ArticleAuthor from  bbsarticle where bbsforum.MainId= bbsarticle.ArticleType order by ArticleDate desc) as ArticleAuthor ,(select top 1 ArticleDate from  bbsarticle where bbsforum.MainId= bbsarticle.ArticleType order by ArticleDate desc) as ArticleDate  from  bbsforum where parent="+SqlNumber(parent)+" order by MainOrder Asc";
            return ExecuteSqlDs(commandtext,tablename);	
        }
        public DataSet MainType(string tablename)
        {
            // Covers every board regardless of parent. Here posts are split into topics
            // (ArticleCountTitle) and replies (ArticleCountReply, ArticleParent<>0) instead of
            // being given as one total. For example, a board with 3 topics and 7 replies shows 3
            // and 7.
            string commandtext = "Select  *,(Select Count(ArticleId)  from bbsarticle where bbsforum.MainId= bbsarticle.ArticleType and ArticleParent=0) as ArticleCountTitle,(Select Count(ArticleId)  from bbsarticle where bbsforum.MainId= bbsarticle.ArticleType and ArticleParent<>0) as ArticleCountReply  from  bbsforum order by MainOrder Asc";
            return ExecuteSqlDs(commandtext,tablename);	
        }
        public int GetUserCount()//总共注册用户
        {
            string commandtext = "select count(*) from bbsuser";
            return ExecuteCount(commandtext);
        }	
        public int GetTopicCount()//主题
        {
            // Only rows with ArticleParent=0 are topics. GetTieziCount counts every row, so the
            // difference between the two is the number of replies.
            string commandtext = "select count(*) from bbsarticle where ArticleParent=0";
            return ExecuteCount(commandtext);
        }	
        public int GetTieziCount()//贴子
        {
            string commandtext = "select count(*) from bbsarticle";
            return ExecuteCount(commandtext);
        }	
        public DataSet ArticleTopRepeater(int top,string tablename)
        {
            // Topics are sorted by ArticleStateTop first, so pinned topics come before newer
            // unpinned ones. Within each group the newest ArticleDateOrder comes first. top is an
            // int, so the concatenation always yields a number.
            string commandtext="select top "+top+" * from bbsarticle where ArticleParent=0 order by ArticleStateTop desc,ArticleDateOrder desc";
            return ExecuteSqlDs(commandtext,tablename);	
        }
        public DataSet ArticleRepeater(string tablename,int repeatestr1,int repeatestr2,int id)
        {
            // Lists the topics of one board (ArticleType=id), pinned first, then by
            // ArticleDateOrder. The two int arguments go unchanged to ExecuteSqlDsReapter together
            // with the command.
            string commandtext="Select ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+id+" order by ArticleStateTop desc,ArticleDateOrder desc";
            return ExecuteSqlDsReapter(commandtext,repeatestr1,repeatestr2,tablename);	
        }
        public int ArticleCount(string tablename,int id)
        {
            // Uses the same filter as ArticleRepeater, so the total matches the rows that method
            // pages over. The tablename argument is not used.
            string commandtext="Select Count(*) from bbsarticle where ArticleParent=0 and ArticleType="+id+"";
            return ExecuteCount(commandtext);
        }
        public DataSet ArticleDet(string tablename,int Aid)
        {
            // The inner join on ArticleAuthor=UserCount adds the author's profile columns. If no
            // bbsuser row matches the author, the DataSet is empty even when the article exists.
            string commandtext="select ArticleMotif,ArticleContent,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleDate,ArticleType,ArticleId,ArticleParent,ArticleStateTop,UserSign,UserImages,UserPost,UserLevel,UserRegtime from bbsarticle inner join bbsuser on bbsarticle.ArticleAuthor=bbsuser.UserCount where ArticleId="+Aid;
            return ExecuteSqlDs(commandtext,tablename);	
        }
        public DataSet ArticleDetReply(string tablename,int repeatestr1,int repeatestr2,int Aid)
        {
            // Returns the replies to topic Aid, oldest first by ArticleId, with each author's
            // profile joined in. The inner join drops replies whose author has no bbsuser row.
            // Because of that, the total from ArticleCountR, which has no join, can be larger than
            // the rows this method can return.
            string commandtext="select ArticleId,ArticleMotif,ArticleContent,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleDate,ArticleType,UserSign,UserImages,UserPost,UserLevel,UserRegtime from bbsarticle inner join bbsuser on bbsarticle.ArticleAuthor=bbsuser.UserCount where ArticleParent="+Aid+" order by ArticleId asc";
            return ExecuteSqlDsReapter(commandtext,repeatestr1,repeatestr2,tablename);	
        }
        public int ArticleCountR(int Aid)
        {
            string commandtext="select Count(ArticleId) from bbsarticle where ArticleParent="+Aid;
            return ExecuteCount(commandtext);
        }
        public DataSet MainBoardDet(string tablename,int id)
        {
            // Returns a board's title, its manager field and its parent id. The parent id shows
            // whether the board is top level (0) or a child board.
            string commandtext="select MainId,MainTitle,MainManager,parent from bbsforum where MainId="+id;
            return ExecuteSqlDs(commandtext,tablename);	
        }
        //新闻分类显示
        public DataSet NewsClassListS(string tablename,int NewsClassTypeA)
        {
            // Returns the news categories of one type, ordered by NewsClassOrder ascending.
            string commandtext="Select  NewsClassId,NewsClassTitle,NewsClassOrder,NewsClassContent,NewsClassType,JpgImages from News_Class where NewsClassType="+NewsClassTypeA+" order by NewsClassOrder Asc";
            return ExecuteSqlDs(commandtext,tablename);	
        }
        //是否版主
        public int AdminCountR(int MainAdminForumIdA,string MainAdminNameA)
        {
            // The count is the number of bbsforumadmin rows that tie this name to this board. A
            // result above 0 means the name is listed for the board, and 0 means it is not.
            string commandtext="select Count(MainAdminId) from bbsforumadmin where MainAdminForumId="+MainAdminForumIdA+" and MainAdminName='"+SqlText(MainAdminNameA)+"'";
            return ExecuteCount(commandtext);
        }
        //添加新闻
        public int AddNewsList(string NewsTitleA,string NewsContentA,string NewsPubtimeA,int NewsSmallTypeA,int NewsBigTypeA,string NewsAuthorA)
        {
            int i=0;
            string commandtext="Insert into News_List(NewsTitle,NewsContent,NewsPubtime,NewsSmallType,NewsBigType,NewsAuthor)";
            // NewsPubtime is written as a quoted string, so the database has to accept the
            // caller's text as its date format. The two type ids are ints and go in unquoted.
            commandtext+="values('"+SqlText(NewsTitleA)+"','"+SqlText(NewsContentA)+"','"+SqlText(NewsPubtimeA)+"',"+NewsSmallTypeA+","+NewsBigTypeA+",'"+SqlText(NewsAuthorA)+"')";
            i=ExecuteSql(commandtext);
            // Turns whatever ExecuteSql returns into a flag: exactly 1 gives 1, and any other
            // value gives 0. The other write methods in this class follow the same pattern.
            if(i==1)
                return 1;
            else
                return 0;
        }
        //添加日志
        public int AddSiteLog(int LogAnnounceidA,int LogBoardidA,string LogToUserA,string LogAdminNameA,string LogContentA,string LogIpA)
        {
            int i=0;
            string commandtext="Insert into bbslog(LogAnnounceid,LogBoardid,LogToUser,LogAdminName,LogContent,LogIp)";
            // The announcement id and board id are ints and go in unquoted. The user, admin,
            // content and IP values are escaped and quoted.
            commandtext+="values("+LogAnnounceidA+","+LogBoardidA+",'"+SqlText(LogToUserA)+"','"+SqlText(LogAdminNameA)+"','"+SqlText(LogContentA)+"','"+SqlText(LogIpA)+"')";
            i=ExecuteSql(commandtext);
            if(i==1)
                return 1;
            else
                return 0;
        }
        //管理主题
        //加精
        public int EditState(int ArticleIdA)
        {
            int i=0;
            // Sets ArticleState to 1 for one article and leaves ArticleStateTop unchanged, so the
            // article is marked but not pinned.
            string commandtext="update bbsarticle set ArticleState=1";
            commandtext+=" where  ArticleId="+ArticleIdA+"";
            i=ExecuteSql(commandtext);
            if(i==1)
                return 1;
            else
                return 0;
        }
        public int EditTop(int ArticleStateA,int ArticleIdA)
        {
            int i=0;
            // Writes the same value to both ArticleState and ArticleStateTop. For example, 1 pins
            // and marks the article, and 0 clears both, which also removes the pinned sort
            // priority used by the list queries.
            string commandtext="update bbsarticle set ArticleState="+ArticleStateA+",ArticleStateTop="+ArticleStateA+"";
            commandtext+=" where  ArticleId="+ArticleIdA+"";
            i=ExecuteSql(commandtext);
            if(i==1)
                return 1;
            else
                return 0;
        }
        //删除
        public int DelArticle(int ArticleIdIdA)
        {
            int i=0;
            // One statement removes the article and every row whose ArticleParent is that id, so
            // deleting a topic also removes its replies. The 1-or-0 result below is based on the
            // single value ExecuteSql returns for the whole statement.
            string commandtext="Delete from bbsarticle where ArticleId="+ArticleIdIdA+" or ArticleParent="+ArticleIdIdA+"";
            i=ExecuteSql(commandtext);
            if(i==1)
                return 1;
            else
                return 0;
        }

        //锁定用户、解锁用户
        public int EditBBSUser(int UserLockA,string UserCountA)
        {
            int i=0;
            // The UserLevel<>2 condition means users at level 2 can never be locked or unlocked
            // here. For them the update matches no row. The lock value is an int written as given.
            string commandtext="update bbsuser set UserLock="+UserLockA+"  where UserCount='"+SqlText(UserCountA)+"' and UserLevel<>2 ";
            i=ExecuteSql(commandtext);
            if(i==1)
                return 1;
            else
                return 0;
        }
        //检查用户是否存在
        public DataSet UserDet(string tablename,string UserCountA)
        {
            // Returns only the UserLock column. An empty table means no user has that UserCount,
            // and a row gives the current lock value.
            string commandtext="select UserLock from bbsuser where UserCount='"+SqlText(UserCountA)+"'";
            return ExecuteSqlDs(commandtext,tablename);	
        }
        //检查用户名是否存在
        public int MessageUserCount(string UserCountA)
        {
            // Returns the number of bbsuser rows with this UserCount. Callers test it for 0 before
            // addressing a message to the name.
            string commandtext="select Count(UserId) from bbsuser where UserCount='"+SqlText(UserCountA)+"'";
            return ExecuteCount(commandtext);
        }
        //添加短信息
        public int AddMessage(string MessageSenderA,string MessageTakerA,string MessageTitleA,string MessageContentA)
        {
            int i=0;
            string commandtext="Insert into bbsmessage(MessageSender,MessageTaker,MessageTitle,MessageContent)";
            // Sender, receiver, title and body are all escaped and quoted. Nothing here checks
            // that the receiver exists; MessageUserCount provides that check.
            commandtext+="values('"+SqlText(MessageSenderA)+"','"+SqlText(MessageTakerA)+"','"+SqlText(MessageTitleA)+"','"+SqlText(MessageContentA)+"')";
            i=ExecuteSql(commandtext);
            if(i==1)
                return 1;
            else
                return 0;
        }
        /// <summary>
        /// Picks one of 20 fixed query strings from four inputs. boardA 0 searches every board, and
        /// any other value limits the search to ArticleType=boardA. typeA 0 matches the title
        /// (ArticleMotif) and any other value matches the body (ArticleContent). yeardateA "0"
        /// means any year, and any other text is compared with year(ArticleDateOrder). Only topics
        /// are searched, and the result holds at most 300 rows, newest first.
        /// </summary>
        public DataSet ArticleSearchRepeater(string tablename,int repeatestr1,int repeatestr2,int boardA,int typeA,string titleA,string authorA,string yeardateA)
        {
            string commandtext="";
            // Escaping happens before the empty-string tests below, so a term made only of quotes
            // is still non-empty. A null term stays null and is not equal to "".
            titleA=SqlText(titleA);
            authorA=SqlText(authorA);
            yeardateA=SqlText(yeardateA);
            //0为全部发生日期
            if(titleA==""||authorA=="")
            {
                if(titleA!=""&&authorA=="")//标题
                {
                    if(boardA==0)//版块
                    {
                        if(typeA==0)//标题类型
                        {
                            if(yeardateA=="0")
                                commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 "+" and ArticleMotif like '%"+titleA+"%' order by ArticleDateOrder desc";
                            else
                                commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 "+" and ArticleMotif like '%"+titleA+"%' and year(ArticleDateOrder)='"+yeardateA+"' order by ArticleDateOrder desc";
                        }
                        else
                        {
                            if(yeardateA=="0")
                                commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 "+" and ArticleContent like '%"+titleA+"%' order by ArticleDateOrder desc";
                            else
                                commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 "+" and ArticleContent like '%"+titleA+"%' and year(ArticleDateOrder)='"+yeardateA+"' order by ArticleDateOrder desc";
                        }
                    }
                    else
                    {
                        if(typeA==0) //标题类型
                        {
                            if(yeardateA=="0")
                                commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleMotif like '%"+titleA+"%' order by ArticleDateOrder desc";
                            else
                                commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleMotif like '%"+titleA+"%' and year(ArticleDateOrder)='"+yeardateA+"' order by ArticleDateOrder desc";
                        }
                        else
                        {
                            if(yeardateA=="0")
                                commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleContent like '%"+titleA+"%' order by ArticleDateOrder desc";
                            else
                                commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleContent like '%"+titleA+"%' and year(ArticleDateOrder)='"+yeardateA+"' order by ArticleDateOrder desc";
                        }
                    }
                }
                else//作者
                {
                    // The author branch ignores typeA because it compares ArticleAuthor for
                    // equality rather than with LIKE.
                    if(boardA==0)//版块
                    {
                        if(yeardateA=="0")
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 "+" and ArticleAuthor='"+authorA+"' order by ArticleDateOrder desc";
                        else
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 "+" and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' order by ArticleDateOrder desc";
                    }
                    else
                    {
                        if(yeardateA=="0")
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleAuthor='"+authorA+"' order by ArticleDateOrder desc";
                        else
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' order by ArticleDateOrder desc";
                    }
                }
            }
            else//标题和作者
            {
                // Reached only when both terms are non-empty, or when a null term makes the empty
                // tests fail. The title or body LIKE and the exact author match are then both
                // applied. For example, title "net" with author "li" finds topics whose title
                // contains net and whose author is exactly li.
                if(boardA==0)//版块
                {
                    if(typeA==0)//标题类型
                    {
                        if(yeardateA=="0")
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 "+" and ArticleMotif like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' order by ArticleDateOrder desc";
                        else
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 "+" and ArticleMotif like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' order by ArticleDateOrder desc";
                    }
                    else
                    {
                        if(yeardateA=="0")
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 "+" and ArticleContent like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' order by ArticleDateOrder desc";
                        else
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 "+" and ArticleContent like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' order by ArticleDateOrder desc";
                    }
                }
                else
                {
                    if(typeA==0) //标题类型
                    {
                        if(yeardateA=="0")
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleMotif like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' order by ArticleDateOrder desc";
                        else
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleMotif like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' order by ArticleDateOrder desc";
                    }
                    else
                    {
                        if(yeardateA=="0")
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleContent like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' order by ArticleDateOrder desc";
                        else
                            commandtext="Select top 300 ArticleId,ArticleMotif,ArticleAuthor,ArticleVisited,ArticleReplyNum,ArticleReplyName,ArticleState,ArticleDateOrder,ArticleType from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleContent like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' order by ArticleDateOrder desc";
                    }
                }
            }
            // The same two int arguments as ArticleRepeater are passed on with the chosen command.
            return ExecuteSqlDsReapter(commandtext,repeatestr1,repeatestr2,tablename);	
        }
        /// <summary>
        /// Repeats the branch logic of ArticleSearchRepeater with Count(ArticleId) and no top 300
        /// limit, so the two stay in step only if both are edited together. For example, 450
        /// matches give a count of 450 while the list holds at most 300 rows.
        /// </summary>
        public int ArticleSearchCount(int boardA,int typeA,string titleA,string authorA,string yeardateA)
        {
            string commandtext="";
            titleA=SqlText(titleA);
            authorA=SqlText(authorA);
            yeardateA=SqlText(yeardateA);
            //0为全部发生日期
            if(titleA==""||authorA=="")
            {
                if(titleA!=""&&authorA=="")//标题
                {
                    if(boardA==0)//版块
                    {
                        if(typeA==0)//标题类型
                        {
                            if(yeardateA=="0")
                                commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 "+" and ArticleMotif like '%"+titleA+"%' ";
                            else
                                commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 "+" and ArticleMotif like '%"+titleA+"%' and year(ArticleDateOrder)='"+yeardateA+"' ";
                        }
                        else
                        {
                            if(yeardateA=="0")
                                commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 "+" and ArticleContent like '%"+titleA+"%' ";
                            else
                                commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 "+" and ArticleContent like '%"+titleA+"%' and year(ArticleDateOrder)='"+yeardateA+"' ";
                        }
                    }
                    else
                    {
                        if(typeA==0) //标题类型
                        {
                            if(yeardateA=="0")
                                commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleMotif like '%"+titleA+"%' ";
                            else
                                commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleMotif like '%"+titleA+"%' and year(ArticleDateOrder)='"+yeardateA+"' ";
                        }
                        else
                        {
                            if(yeardateA=="0")
                                commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleContent like '%"+titleA+"%' ";
                            else
                                commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleContent like '%"+titleA+"%' and year(ArticleDateOrder)='"+yeardateA+"' ";
                        }
                    }
                }
                else//作者
                {
                    if(boardA==0)//版块
                    {
                        if(yeardateA=="0")
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 "+" and ArticleAuthor='"+authorA+"'";
                        else
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 "+" and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' ";
                    }
                    else
                    {
                        if(yeardateA=="0")
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleAuthor='"+authorA+"' ";
                        else
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' ";
                    }
                }
            }
            else//标题和作者
            {
                if(boardA==0)//版块
                {
                    if(typeA==0)//标题类型
                    {
                        if(yeardateA=="0")
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 "+" and ArticleMotif like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' ";
                        else
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 "+" and ArticleMotif like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' ";
                    }
                    else
                    {
                        if(yeardateA=="0")
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 "+" and ArticleContent like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' ";
                        else
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 "+" and ArticleContent like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' ";
                    }
                }
                else
                {
                    if(typeA==0) //标题类型
                    {
                        if(yeardateA=="0")
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleMotif like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' ";
                        else
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleMotif like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' ";
                    }
                    else
                    {
                        if(yeardateA=="0")
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleContent like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' ";
                        else
                            commandtext="Select Count(ArticleId) from bbsarticle where ArticleParent=0 and ArticleType="+boardA+" and ArticleContent like '%"+titleA+"%' and ArticleAuthor='"+authorA+"' and year(ArticleDateOrder)='"+yeardateA+"' ";
                    }
                }
            }
            return ExecuteCount(commandtext);
        }

        public int UserPostAdd(string username)
        {
            // Adds a fixed 5 to the user's UserPost. Nothing checks whether the row exists, and
            // the value comes back from ExecScalar as given.
            string commandtext="Update bbsuser set UserPost=UserPost+5 where UserCount='"+SqlText(username)+"'";
            return ExecScalar(commandtext);
        }	
        public int UserPostDel(string username)
        {
            // Subtracts a fixed 6, with no lower bound in the SQL. For example, a UserPost of 4
            // becomes -2.
            string commandtext="Update bbsuser set UserPost=UserPost-6 where UserCount='"+SqlText(username)+"'";
            return ExecScalar(commandtext);
        }	
        public int UserPostDelR(string username)
        {
            // Subtracts a fixed 3, which is half of UserPostDel's 6. This one is applied through
            // the same unchecked update as the other two adjustments.
            string commandtext="Update bbsuser set UserPost=UserPost-3 where UserCount='"+SqlText(username)+"'";
            return ExecScalar(commandtext);
        }	

    }

}
