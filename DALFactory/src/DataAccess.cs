/*
 * Builds data-access objects by reflection and hands each one back as its IDAL interface. Every
 * factory method takes the static path value and uses it twice: as the assembly name given to
 * Assembly.Load, and as the namespace prefix of the type to build. It appends ".Entity." plus a
 * lowercase table name, or just "." plus SysManage for the one management type, then casts the new
 * instance to the matching interface. No instance is cached, so each call loads the assembly by
 * name and creates a fresh object; path is the only state the methods share.
 */
using System.Reflection;
namespace DALFactory
{
    /// <summary>
    /// 可通过反射创建数据访问实例
    /// </summary>
    public sealed class DataAccess
    {
        #region 构造函数
        /// <summary>
        /// The private constructor stops outside code from creating a DataAccess object, so callers
        /// reach every member through the type name.
        /// </summary>
        private DataAccess()
        {
        }
        #endregion 构造函数
        #region 变量初始化
        /// <summary>
        /// Read once, when the class is first initialized, from Common.ConfigHelper.path. The same
        /// string is the assembly name for Assembly.Load and the leading namespace of every type
        /// name, so the target assembly's name and its root namespace must be identical. The field
        /// is public and not readonly, so assigning it redirects every later Create call.
        /// </summary>
        public static string path = Common.ConfigHelper.path;
        #endregion 变量初始化
        #region 数据访问实例创建
        /// <summary>
        ///账户表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iaccount CreateAccount()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "account";
            // Assembly.Load resolves path as an assembly name and throws if it cannot be found.
            // CreateInstance then looks the type up by exact, case-sensitive name and runs its
            // public parameterless constructor. If no such type exists it returns null, and the
            // cast passes that null on to the caller. A type that exists but does not implement
            // Iaccount makes the cast throw InvalidCastException. For a path of "Foo" the lookup
            // is "Foo.Entity.account".
            return (IDAL.Entity.Iaccount)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///顾问业绩日志表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icommodity_log CreateCommodityLog()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "commodity_log";
            // The method name says CommodityLog, but the type looked up is the underscored
            // commodity_log, so the string must match the class name, not the method name.
            return (IDAL.Entity.Icommodity_log)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///物品表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icommodity CreateCommodity()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "commodity";
            // Each call returns a new commodity object, and a null result means no type named
            // path.Entity.commodity was found.
            return (IDAL.Entity.Icommodity)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///日程表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iaffair_plan CreateAffairPlan()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "affair_plan";
            // The type name is affair_plan, the interface name without its leading I, which is the
            // pattern every Entity factory here follows.
            return (IDAL.Entity.Iaffair_plan)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///活动表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iactivity CreateaActivity()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "activity";
            // The odd CreateaActivity spelling only affects callers. The type string is plain
            // "activity".
            return (IDAL.Entity.Iactivity)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///活动安排表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iactivity_arranged CreateaActivity_arranged()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "activity_arranged";
            // Looks up activity_arranged and casts the result to Iactivity_arranged. A class with
            // no public parameterless constructor makes CreateInstance throw instead of returning
            // null.
            return (IDAL.Entity.Iactivity_arranged)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///活动参加人表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iactivity_circs CreateaActivity_circs()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "activity_circs";
            // For a path of "Foo" this builds "Foo.Entity.activity_circs". A differently cased
            // class name would not be found, and the method would return null.
            return (IDAL.Entity.Iactivity_circs)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///活动参与教师表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iactivity_participant_teacher CreateActivity_participant_teacher()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "activity_participant_teacher";
            // Creates the activity_participant_teacher implementation. The lowercase string and
            // the Iactivity_participant_teacher interface must name the same class.
            return (IDAL.Entity.Iactivity_participant_teacher)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///答案表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ianswer CreateAnswer()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "answer";
            // Returns a fresh answer object each time, so two calls never share state held inside
            // the data-access object.
            return (IDAL.Entity.Ianswer)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///文章表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iarticle CreateaArticle()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "article";
            // The method is spelled CreateaArticle, but the type string is "article". The cast to
            // Iarticle fails with InvalidCastException if that class implements a different
            // interface.
            return (IDAL.Entity.Iarticle)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///文章日志表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iarticle_log CreateArticle_log()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "article_log";
            // Builds path.Entity.article_log, so callers should check for null when the target
            // assembly may lack this class.
            return (IDAL.Entity.Iarticle_log)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///作业批改安排表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iassignment_arrange CreateAssignment_arrange()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "assignment_arrange";
            // Assignment_arrange follows the same lookup. The assembly is loaded by name again on
            // every call rather than held in a field.
            return (IDAL.Entity.Iassignment_arrange)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///宝贝表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ibaby CreateBaby()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "baby";
            // Resolves the baby class under the Entity namespace and returns it typed as Ibaby.
            return (IDAL.Entity.Ibaby)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///宝贝安排表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ibaby_arrange CreateBaby_arrange()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "baby_arrange";
            // For a path of "Foo" the lookup is "Foo.Entity.baby_arrange", with the underscore
            // kept exactly as written.
            return (IDAL.Entity.Ibaby_arrange)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///宝贝编排表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ibaby_compose CreateBaby_compose()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "baby_compose";
            // Creates a baby_compose object. As with every factory here, an assembly that cannot
            // be loaded raises an exception, while a missing class gives null.
            return (IDAL.Entity.Ibaby_compose)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///宝贝课程表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ibaby_curricula CreateBaby_curricula()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "baby_curricula";
            // Looks up baby_curricula and returns it as Ibaby_curricula, building a new instance
            // per call.
            return (IDAL.Entity.Ibaby_curricula)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///预约试听表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ibespeak_audition CreateBespeak_audition()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "bespeak_audition";
            // The type string bespeak_audition must match the implementing class name character
            // for character, because the lookup is case-sensitive.
            return (IDAL.Entity.Ibespeak_audition)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///约课卡表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ibindingcard CreateBindingcard()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "bindingcard";
            // Builds the bindingcard class, written as one word with no underscore, unlike most
            // table names here.
            return (IDAL.Entity.Ibindingcard)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///资产表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icapitalasserts CreateCapitalasserts()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "capitalasserts";
            // The string capitalasserts is spelled the same way as the Icapitalasserts interface,
            // and the implementing class must carry exactly that spelling.
            return (IDAL.Entity.Icapitalasserts)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///频道表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ichannel CreateChannel()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "channel";
            // Returns a new channel data-access object, or null if path.Entity.channel is absent
            // from the loaded assembly.
            return (IDAL.Entity.Ichannel)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///教室表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iclassroom CreateClassroom()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "classroom";
            // Creates the classroom implementation through the same Assembly.Load and
            // CreateInstance pair.
            return (IDAL.Entity.Iclassroom)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///班级评价表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iclazz_appraise CreateClazz_appraise()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "clazz_appraise";
            // The type string clazz_appraise is used as written. With a path of "Foo" it becomes
            // "Foo.Entity.clazz_appraise".
            return (IDAL.Entity.Iclazz_appraise)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///合同表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icompact CreateCompact()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "compact";
            // Builds the compact class and casts it to Icompact. A mismatch between class and
            // interface surfaces here as InvalidCastException.
            return (IDAL.Entity.Icompact)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///课程表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icurricula CreateCurricula()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "curricula";
            // Looks up curricula, the base name that the curricula_arrange, curricula_compose and
            // curricula_table factories below extend with a suffix.
            return (IDAL.Entity.Icurricula)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///课程安排表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icurricula_arrange CreateCurricula_arrange()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "curricula_arrange";
            // Resolves curricula_arrange as a separate class from curricula. Each suffix names its
            // own type.
            return (IDAL.Entity.Icurricula_arrange)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///课程编排表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icurricula_compose CreateCurricula_compose()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "curricula_compose";
            // Builds curricula_compose with a fresh instance per call, so no state carries between
            // callers.
            return (IDAL.Entity.Icurricula_compose)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///课表表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icurricula_table CreateCurricula_table()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "curricula_table";
            // Looks up curricula_table under the Entity namespace and returns it typed as
            // Icurricula_table.
            return (IDAL.Entity.Icurricula_table)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///客户表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icustom CreateCustom()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "custom";
            // Creates the custom class, the base name for the custom_audition and custom_visit_log
            // factories that follow.
            return (IDAL.Entity.Icustom)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///客户预约试听表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icustom_audition CreateCustom_audition()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "custom_audition";
            // Builds path.Entity.custom_audition. A null return means the class is not in the
            // loaded assembly.
            return (IDAL.Entity.Icustom_audition)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///客户回访日志表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Icustom_visit_log CreateCustom_visit_log()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "custom_visit_log";
            // Looks up custom_visit_log, keeping both underscores, and casts the result to
            // Icustom_visit_log.
            return (IDAL.Entity.Icustom_visit_log)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///部署表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ideploy CreateDeploy()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "deploy";
            // Creates the deploy implementation through the shared path prefix, so changing path
            // also changes where this class is found.
            return (IDAL.Entity.Ideploy)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///字典表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Idict_code CreateDict_code()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "dict_code";
            // Builds dict_code. Its companion dict_code_item below is a separate type with its own
            // factory.
            return (IDAL.Entity.Idict_code)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///字典值表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Idict_code_item CreateDict_code_item()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "dict_code_item";
            // Resolves dict_code_item. For a path of "Foo" the name is
            // "Foo.Entity.dict_code_item".
            return (IDAL.Entity.Idict_code_item)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///保证金表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iearnest_money CreateEarnest_money()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "earnest_money";
            // Returns a new earnest_money object cast to Iearnest_money, or null if the class is
            // missing.
            return (IDAL.Entity.Iearnest_money)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///跟进记录表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ieffective CreateEffective()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "effective";
            // Looks up the class named effective, as the string reads, and hands it back as
            // Ieffective.
            return (IDAL.Entity.Ieffective)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///家庭表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ifamily CreateFamily()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "family";
            // Creates the family implementation. An assembly load failure propagates to the caller
            // as an exception.
            return (IDAL.Entity.Ifamily)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///班级表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Igroups CreateGroups()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "groups";
            // Builds the class named groups, plural, matching the Igroups interface.
            return (IDAL.Entity.Igroups)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///课时日志表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ihour_log CreateHour_log()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "hour_log";
            // Resolves hour_log and returns a fresh instance typed as Ihour_log.
            return (IDAL.Entity.Ihour_log)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///问卷调查表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iindagate CreateIndagate()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "indagate";
            // Looks up indagate under the Entity namespace. The class name must be spelled exactly
            // this way.
            return (IDAL.Entity.Iindagate)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///积分表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iintegra CreateIntegra()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "integra";
            // Creates the integra class, whose name is taken as written from the Iintegra
            // interface.
            return (IDAL.Entity.Iintegra)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///登陆日志表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ilogin_log CreateLogin_log()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "login_log";
            // Builds login_log. For a path of "Foo" that is "Foo.Entity.login_log".
            return (IDAL.Entity.Ilogin_log)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///菜单表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Imenu CreateMenu()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "menu";
            // Returns a new menu data-access object, typed as Imenu, on each call.
            return (IDAL.Entity.Imenu)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///消息表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Imessage CreateMessage()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "message";
            // Creates message, the base name that the message_log and message_queue factories
            // below extend.
            return (IDAL.Entity.Imessage)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///事项日志表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Imessage_log CreateMessage_log()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "message_log";
            // Resolves message_log as its own class, separate from message.
            return (IDAL.Entity.Imessage_log)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///消息队列表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Imessage_queue CreateMessageQueue()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "message_queue";
            // The method is named MessageQueue without an underscore, but the type looked up is
            // message_queue.
            return (IDAL.Entity.Imessage_queue)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///机构表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iorgan CreateOrgan()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "organ";
            // Builds the organ class and casts it to Iorgan, returning null if it is not found.
            return (IDAL.Entity.Iorgan)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///顾问业绩表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iperformance CreatePerformance()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "performance";
            // Looks up performance under path.Entity and returns it as Iperformance.
            return (IDAL.Entity.Iperformance)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///权限表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ipopedom CreatePopedom()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "popedom";
            // Creates the popedom implementation through the same reflection lookup as every other
            // factory here.
            return (IDAL.Entity.Ipopedom)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///职务表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Ipost CreatePost()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "post";
            // Builds post. The cast fails with InvalidCastException only if the class does not
            // implement Ipost.
            return (IDAL.Entity.Ipost)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///题目表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iquestion CreateQuestion()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "question";
            // Resolves question and returns a fresh instance for each caller.
            return (IDAL.Entity.Iquestion)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///退款表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Irefund CreateRefund()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "refund";
            // Creates the refund class. For a path of "Foo" the name is "Foo.Entity.refund".
            return (IDAL.Entity.Irefund)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///提醒表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iremind CreateRemind()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "remind";
            // Builds remind, the base name for the remind_content, remind_queue and remind_user
            // factories that follow.
            return (IDAL.Entity.Iremind)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///提醒内容表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iremind_content CreateRemind_content()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "remind_content";
            // Looks up remind_content as a distinct class and casts it to Iremind_content.
            return (IDAL.Entity.Iremind_content)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///提醒队列表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iremind_queue CreateRemind_queue()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "remind_queue";
            // Resolves remind_queue, keeping the underscore, and returns it typed as
            // Iremind_queue.
            return (IDAL.Entity.Iremind_queue)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///提醒对象表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iremind_user CreateRemind_user()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "remind_user";
            // Creates remind_user. A missing class yields null rather than an exception.
            return (IDAL.Entity.Iremind_user)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///角色表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Irole CreateRole()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "role";
            // Builds the role class, returned as Irole with a new instance per call.
            return (IDAL.Entity.Irole)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///来源表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iroster_source CreateRoster_source()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "roster_source";
            // Looks up roster_source under path.Entity and returns it as Iroster_source.
            return (IDAL.Entity.Iroster_source)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///用户表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iuser CreateUser()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "user";
            // Creates user, the base name for the user_assignment and user_role factories below.
            return (IDAL.Entity.Iuser)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///用户作业表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iuser_assignment CreateUser_assignment()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "user_assignment";
            // Resolves user_assignment as its own class and casts it to Iuser_assignment.
            return (IDAL.Entity.Iuser_assignment)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///用户角色关系表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iuser_role CreateUser_role()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "user_role";
            // Builds user_role. For a path of "Foo" the name is "Foo.Entity.user_role".
            return (IDAL.Entity.Iuser_role)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///后台管理表数据访问实例的创建
        /// </summary>
        public static IDAL.ISysManage CreateSysManage()
        {
            //类的完全限定名
            string ClassName = path + "." + "SysManage";
            // Unlike every other factory, this name omits ".Entity.", so a path of "Foo" looks up
            // "Foo.SysManage" directly under the root namespace. The result is cast to
            // IDAL.ISysManage, not to an IDAL.Entity interface.
            return (IDAL.ISysManage)Assembly.Load(path).CreateInstance(ClassName);
        }
        /// <summary>
        ///自动发送生日提醒数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Iautomatic_age_remind CreateAutomatic_age_remind()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "automatic_age_remind";
            // Returns to the Entity pattern, looking up automatic_age_remind and casting it to
            // Iautomatic_age_remind.
            return (IDAL.Entity.Iautomatic_age_remind)Assembly.Load(path).CreateInstance(ClassName);
        }

        /// <summary>
        ///消息发送管理表数据访问实例的创建
        /// </summary>
        public static IDAL.Entity.Imessagesendrecord CreateMessagesendrecord()
        {
            //类的完全限定名
            string ClassName = path + ".Entity." + "messagesendrecord";
            // Builds messagesendrecord, written as one word, and returns a new instance, or null
            // if the class is absent.
            return (IDAL.Entity.Imessagesendrecord)Assembly.Load(path).CreateInstance(ClassName);
        }
        #endregion 数据访问实例创建
    }
}
