/*
 * Holds one record as a plain data object: the identifiers Tid, Memberid and Seeid, a free-text
 * Otherthing, fifty numbered custom-field values Cf01 to Cf50, and a Qqstat string. Each of the 55
 * values is a string kept in its own private field and reached only through a get/set property
 * pair. No property validates, converts or defaults anything, so every value is null until a
 * caller assigns it. No member reads another, so the properties can be filled and read in any
 * order. Every accessor carries MethodImplOptions.NoInlining, so the JIT compiles each get and set
 * as a real call instead of folding it into the caller.
 */
using System.Runtime.CompilerServices;

using System.Web;
using System.Windows.Forms;


namespace Com.TELMEBEX.AppCode.Customer
{
    /// <summary>
    /// 系统自定义字段内容表
    /// </summary>
    public class CFEntity
    {

        /// <summary>
        /// Starts as null and is never assigned inside the class. The setter stores any string
        /// exactly as given, including an empty one, so a caller that needs a usable identifier has
        /// to check it itself.
        /// </summary>
        private string _tid;
        /// <summary>
        /// 标识
        /// </summary>
        public  string     Tid           { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _tid;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _tid=value;}}

        /// <summary>
        /// Held as text like the other identifiers. Nothing here ties Memberid to Tid or Seeid, so
        /// values that don't match each other are stored without any complaint.
        /// </summary>
        private string _memberid;
        /// <summary>
        /// 员工标识
        /// </summary>
        public  string     Memberid      { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _memberid;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _memberid=value;}}

        /// <summary>
        /// Like Memberid, any string is accepted, and a null assignment simply clears it.
        /// </summary>
        private string _seeid;
        /// <summary>
        /// 客户标识
        /// </summary>
        public  string     Seeid         { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _seeid;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _seeid=value;}}

        /// <summary>
        /// Free text with no length limit or trimming in this class. The value comes back exactly
        /// as it was set.
        /// </summary>
        private string _otherthing;
        /// <summary>
        /// 其它说明
        /// </summary>
        public  string     Otherthing    { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _otherthing;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _otherthing=value;}}

        /// <summary>
        /// Starts the block of fifty numbered slots. The suffix is padded to two digits, so the
        /// names sort in order and Cf09 comes before Cf10. There is no indexer or array over the
        /// slots, so code that picks a slot by number must build the name itself: 7 becomes Cf07.
        /// </summary>
        private string _cf01;
        /// <summary>
        /// 自定义字段01的值
        /// </summary>
        public  string     Cf01          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf01;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf01=value;}}

        private string _cf02;
        /// <summary>
        /// 自定义字段02的值
        /// </summary>
        public  string     Cf02          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf02;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf02=value;}}

        private string _cf03;
        /// <summary>
        /// 自定义字段03的值
        /// </summary>
        public  string     Cf03          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf03;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf03=value;}}

        private string _cf04;
        /// <summary>
        /// 自定义字段04的值
        /// </summary>
        public  string     Cf04          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf04;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf04=value;}}

        private string _cf05;
        /// <summary>
        /// 自定义字段05的值
        /// </summary>
        public  string     Cf05          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf05;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf05=value;}}

        private string _cf06;
        /// <summary>
        /// 自定义字段06的值
        /// </summary>
        public  string     Cf06          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf06;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf06=value;}}

        private string _cf07;
        /// <summary>
        /// 自定义字段07的值
        /// </summary>
        public  string     Cf07          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf07;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf07=value;}}

        private string _cf08;
        /// <summary>
        /// 自定义字段08的值
        /// </summary>
        public  string     Cf08          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf08;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf08=value;}}

        private string _cf09;
        /// <summary>
        /// 自定义字段09的值
        /// </summary>
        public  string     Cf09          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf09;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf09=value;}}

        /// <summary>
        /// This is the first slot whose suffix needs no padding. From here on, the number appears
        /// in the name as it is: 10 gives Cf10 and 50 gives Cf50.
        /// </summary>
        private string _cf10;
        /// <summary>
        /// 自定义字段10的值
        /// </summary>
        public  string     Cf10          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf10;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf10=value;}}

        private string _cf11;
        /// <summary>
        /// 自定义字段11的值
        /// </summary>
        public  string     Cf11          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf11;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf11=value;}}

        private string _cf12;
        /// <summary>
        /// 自定义字段12的值
        /// </summary>
        public  string     Cf12          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf12;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf12=value;}}

        private string _cf13;
        /// <summary>
        /// 自定义字段13的值
        /// </summary>
        public  string     Cf13          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf13;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf13=value;}}

        private string _cf14;
        /// <summary>
        /// 自定义字段14的值
        /// </summary>
        public  string     Cf14          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf14;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf14=value;}}

        private string _cf15;
        /// <summary>
        /// 自定义字段15的值
        /// </summary>
        public  string     Cf15          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf15;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf15=value;}}

        private string _cf16;
        /// <summary>
        /// 自定义字段16的值
        /// </summary>
        public  string     Cf16          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf16;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf16=value;}}

        private string _cf17;
        /// <summary>
        /// 自定义字段17的值
        /// </summary>
        public  string     Cf17          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf17;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf17=value;}}

        private string _cf18;
        /// <summary>
        /// 自定义字段18的值
        /// </summary>
        public  string     Cf18          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf18;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf18=value;}}

        private string _cf19;
        /// <summary>
        /// 自定义字段19的值
        /// </summary>
        public  string     Cf19          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf19;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf19=value;}}

        /// <summary>
        /// Each slot is independent. Setting one leaves all the others as they were, and a slot
        /// never assigned stays null rather than becoming an empty string.
        /// </summary>
        private string _cf20;
        /// <summary>
        /// 自定义字段20的值
        /// </summary>
        public  string     Cf20          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf20;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf20=value;}}

        private string _cf21;
        /// <summary>
        /// 自定义字段21的值
        /// </summary>
        public  string     Cf21          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf21;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf21=value;}}

        private string _cf22;
        /// <summary>
        /// 自定义字段22的值
        /// </summary>
        public  string     Cf22          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf22;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf22=value;}}

        private string _cf23;
        /// <summary>
        /// 自定义字段23的值
        /// </summary>
        public  string     Cf23          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf23;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf23=value;}}

        private string _cf24;
        /// <summary>
        /// 自定义字段24的值
        /// </summary>
        public  string     Cf24          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf24;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf24=value;}}

        private string _cf25;
        /// <summary>
        /// 自定义字段25的值
        /// </summary>
        public  string     Cf25          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf25;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf25=value;}}

        private string _cf26;
        /// <summary>
        /// 自定义字段26的值
        /// </summary>
        public  string     Cf26          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf26;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf26=value;}}

        private string _cf27;
        /// <summary>
        /// 自定义字段27的值
        /// </summary>
        public  string     Cf27          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf27;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf27=value;}}

        private string _cf28;
        /// <summary>
        /// 自定义字段28的值
        /// </summary>
        public  string     Cf28          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf28;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf28=value;}}

        private string _cf29;
        /// <summary>
        /// 自定义字段29的值
        /// </summary>
        public  string     Cf29          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf29;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf29=value;}}

        private string _cf30;
        /// <summary>
        /// 自定义字段30的值
        /// </summary>
        public  string     Cf30          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf30;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf30=value;}}

        private string _cf31;
        /// <summary>
        /// 自定义字段31的值
        /// </summary>
        public  string     Cf31          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf31;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf31=value;}}

        private string _cf32;
        /// <summary>
        /// 自定义字段32的值
        /// </summary>
        public  string     Cf32          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf32;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf32=value;}}

        private string _cf33;
        /// <summary>
        /// 自定义字段33的值
        /// </summary>
        public  string     Cf33          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf33;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf33=value;}}

        private string _cf34;
        /// <summary>
        /// 自定义字段34的值
        /// </summary>
        public  string     Cf34          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf34;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf34=value;}}

        private string _cf35;
        /// <summary>
        /// 自定义字段35的值
        /// </summary>
        public  string     Cf35          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf35;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf35=value;}}

        private string _cf36;
        /// <summary>
        /// 自定义字段36的值
        /// </summary>
        public  string     Cf36          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf36;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf36=value;}}

        private string _cf37;
        /// <summary>
        /// 自定义字段37的值
        /// </summary>
        public  string     Cf37          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf37;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf37=value;}}

        private string _cf38;
        /// <summary>
        /// 自定义字段38的值
        /// </summary>
        public  string     Cf38          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf38;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf38=value;}}

        private string _cf39;
        /// <summary>
        /// 自定义字段39的值
        /// </summary>
        public  string     Cf39          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf39;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf39=value;}}

        /// <summary>
        /// All fifty slots share the string type. Numbers or dates are therefore held as text, and
        /// any parsing or formatting happens outside this class.
        /// </summary>
        private string _cf40;
        /// <summary>
        /// 自定义字段40的值
        /// </summary>
        public  string     Cf40          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf40;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf40=value;}}

        private string _cf41;
        /// <summary>
        /// 自定义字段41的值
        /// </summary>
        public  string     Cf41          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf41;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf41=value;}}

        private string _cf42;
        /// <summary>
        /// 自定义字段42的值
        /// </summary>
        public  string     Cf42          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf42;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf42=value;}}

        private string _cf43;
        /// <summary>
        /// 自定义字段43的值
        /// </summary>
        public  string     Cf43          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf43;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf43=value;}}

        private string _cf44;
        /// <summary>
        /// 自定义字段44的值
        /// </summary>
        public  string     Cf44          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf44;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf44=value;}}

        private string _cf45;
        /// <summary>
        /// 自定义字段45的值
        /// </summary>
        public  string     Cf45          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf45;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf45=value;}}

        private string _cf46;
        /// <summary>
        /// 自定义字段46的值
        /// </summary>
        public  string     Cf46          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf46;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf46=value;}}

        private string _cf47;
        /// <summary>
        /// 自定义字段47的值
        /// </summary>
        public  string     Cf47          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf47;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf47=value;}}

        private string _cf48;
        /// <summary>
        /// 自定义字段48的值
        /// </summary>
        public  string     Cf48          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf48;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf48=value;}}

        private string _cf49;
        /// <summary>
        /// 自定义字段49的值
        /// </summary>
        public  string     Cf49          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf49;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf49=value;}}

        /// <summary>
        /// This is the last numbered slot. Nothing counts or loops over the slots, so adding a 51st
        /// means writing a new field and property pair in the same pattern.
        /// </summary>
        private string _cf50;
        /// <summary>
        /// 自定义字段50的值
        /// </summary>
        public  string     Cf50          { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _cf50;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _cf50=value;}}

        /// <summary>
        /// Qqstat sits outside the numbered block and is not one of the fifty slots. It is another
        /// plain string with the same null default and no checks on what is stored.
        /// </summary>
        private string _qqstat;
        /// <summary>
        /// 该客户的级，qq恋联系状态
        /// </summary>
        public  string     Qqstat        { [MethodImpl(MethodImplOptions.NoInlining)] get{ return _qqstat;}  [MethodImpl(MethodImplOptions.NoInlining)] set{ _qqstat=value;}}

    }

}
