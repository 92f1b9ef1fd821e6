using System.Drawing;

namespace App.History
{
    /// <summary>
    /// The user's preferences as AppSettings loads them from its settings file and OptionsForm
    /// edits them. Each value has a getter and a setter; their names are the obfuscated names
    /// the callers use, given in declaration order (getters from one sequence, setters from one
    /// sequence for each value type), so a getter and its setter carry different letters.
    /// </summary>
    public class FontSpec
    {
        /// <summary>
        /// fontFamily, fontSize and bold are the only fields CreateFont reads. None of the lettered
        /// values below has any effect on the font.
        /// </summary>
        private string fontFamily;
        private int fontSize;
        private bool bold;

        /// <summary>
        /// Each lettered field is read by exactly one getter, whose name is the field's name
        /// without the leading "f". It is written by exactly one setter.
        /// </summary>
        private int fB;
        private int fb;
        private string fC;
        private int fc;
        private int fD;
        private bool fd;
        private bool fE;
        private bool fe;
        private bool fF;
        private bool ff;
        private bool fG;
        private bool fg;
        private bool fH;
        private bool fJ;
        private bool fj;
        private bool fK;
        private bool fk;
        private bool fL;
        private string fl;
        private bool fM;
        private bool fm;
        private bool fN;
        private bool fn;
        private bool fO;
        private bool fo;
        private bool fP;
        private int fp;
        private bool fQ;
        private bool fq;
        private bool fR;
        private bool fr;
        private bool fS;
        private bool fs;
        private bool fT;
        private bool ft;
        private bool fU;
        private bool fu;
        private bool fV;
        private bool fv;
        private bool fW;
        private bool fw;
        private bool fX;
        private bool fx;
        private bool fY;
        private bool fy;
        private bool fZ;
        private bool fz;
        private bool faA;
        private bool faa;
        private int faB;
        private int fab;
        private bool faC;
        private int fac;
        private bool faD;
        private bool fad;
        private bool faE;
        private int fae;
        private int faF;
        private int faf;
        private int faG;
        private bool fag;
        private string faH;
        private string fah;
        private string faI;
        private int fai;
        private int faJ;
        private string faj;
        private string faK;
        private string fak;
        private bool faL;
        private bool fal;
        private bool faM;
        private bool fam;
        private bool faN;
        private int fan;
        private int faO;
        private int fao;
        private bool faP;

        /// <summary>
        /// Setters are overloads told apart only by parameter type. A(int) writes fB, but A(string)
        /// writes fC, which C() reads. Changing a value's type would send existing calls to another
        /// field.
        /// </summary>
        public int B() => fB;
        public void A(int value) => fB = value;
        public int b() => fb;
        public void a(int value) => fb = value;
        public string C() => fC;
        public void A(string value) => fC = value;
        public int c() => fc;
        public void B(int value) => fc = value;
        public int D() => fD;
        public void b(int value) => fD = value;
        public bool d() => fd;
        public void a(bool value) => fd = value;
        public bool E() => fE;
        public void B(bool value) => fE = value;
        public bool e() => fe;
        public void b(bool value) => fe = value;
        public bool F() => fF;
        public void C(bool value) => fF = value;
        public bool f() => ff;
        public void c(bool value) => ff = value;
        public bool G() => fG;
        public void D(bool value) => fG = value;
        public bool g() => fg;
        public void d(bool value) => fg = value;
        public bool H() => fH;
        public void E(bool value) => fH = value;
        public bool J() => fJ;
        public void F(bool value) => fJ = value;
        public bool j() => fj;
        public void f(bool value) => fj = value;
        public bool K() => fK;
        public void G(bool value) => fK = value;
        public bool k() => fk;
        public void g(bool value) => fk = value;
        public bool L() => fL;
        public void H(bool value) => fL = value;
        public string l() => fl;
        public void B(string value) => fl = value;
        public bool M() => fM;
        public void h(bool value) => fM = value;
        public bool m() => fm;
        public void I(bool value) => fm = value;
        public bool N() => fN;
        public void i(bool value) => fN = value;
        public bool n() => fn;
        public void J(bool value) => fn = value;
        public bool O() => fO;
        public void j(bool value) => fO = value;
        public bool o() => fo;
        public void K(bool value) => fo = value;
        public bool P() => fP;
        public void k(bool value) => fP = value;
        public int p() => fp;
        public void c(int value) => fp = value;
        public bool Q() => fQ;
        public void L(bool value) => fQ = value;
        public bool q() => fq;
        public void l(bool value) => fq = value;
        public bool R() => fR;
        public void M(bool value) => fR = value;
        public bool r() => fr;
        public void m(bool value) => fr = value;
        public bool S() => fS;
        public void N(bool value) => fS = value;
        public bool s() => fs;
        public void n(bool value) => fs = value;
        public bool T() => fT;
        public void O(bool value) => fT = value;
        public bool t() => ft;
        public void o(bool value) => ft = value;
        public bool U() => fU;
        public void P(bool value) => fU = value;
        public bool u() => fu;
        public void p(bool value) => fu = value;
        public bool V() => fV;
        public void Q(bool value) => fV = value;
        public bool v() => fv;
        public void q(bool value) => fv = value;
        public bool W() => fW;
        public void R(bool value) => fW = value;
        public bool w() => fw;
        public void r(bool value) => fw = value;
        public bool X() => fX;
        public void S(bool value) => fX = value;
        public bool x() => fx;
        public void s(bool value) => fx = value;
        public bool Y() => fY;
        public void T(bool value) => fY = value;
        public bool y() => fy;
        public void t(bool value) => fy = value;
        public bool Z() => fZ;
        public void U(bool value) => fZ = value;
        public bool z() => fz;
        public void u(bool value) => fz = value;
        public bool aA() => faA;
        public void V(bool value) => faA = value;
        public bool aa() => faa;
        public void v(bool value) => faa = value;
        public int aB() => faB;
        public void D(int value) => faB = value;
        public int ab() => fab;
        public void d(int value) => fab = value;
        public bool aC() => faC;
        public void W(bool value) => faC = value;
        public int ac() => fac;
        public void E(int value) => fac = value;
        public bool aD() => faD;
        public void w(bool value) => faD = value;
        public bool ad() => fad;
        public void X(bool value) => fad = value;
        public bool aE() => faE;
        public void x(bool value) => faE = value;
        public int ae() => fae;
        public void e(int value) => fae = value;
        public int aF() => faF;
        public void F(int value) => faF = value;
        public int af() => faf;
        public void f(int value) => faf = value;
        public int aG() => faG;
        public void G(int value) => faG = value;
        public bool ag() => fag;
        public void Y(bool value) => fag = value;
        public string aH() => faH;
        public void b(string value) => faH = value;
        public string ah() => fah;
        public void C(string value) => fah = value;
        public string aI() => faI;
        public void c(string value) => faI = value;
        public int ai() => fai;
        public void g(int value) => fai = value;
        public int aJ() => faJ;
        public void H(int value) => faJ = value;
        public string aj() => faj;
        public void D(string value) => faj = value;
        public string aK() => faK;
        public void d(string value) => faK = value;
        public string ak() => fak;
        public void E(string value) => fak = value;
        public bool aL() => faL;
        public void y(bool value) => faL = value;
        public bool al() => fal;
        public void Z(bool value) => fal = value;
        public bool aM() => faM;
        public void z(bool value) => faM = value;
        public bool am() => fam;
        public void aA(bool value) => fam = value;
        public bool aN() => faN;
        public void aa(bool value) => faN = value;
        public int an() => fan;
        public void h(int value) => fan = value;
        public int aO() => faO;
        public void I(int value) => faO = value;
        public int ao() => fao;
        public void i(int value) => fao = value;
        public bool aP() => faP;
        public void aB(bool value) => faP = value;

        /// <summary>
        /// These are method pairs, not properties. FontFamily(string) sets the value and
        /// FontFamily() reads it back.
        /// </summary>
        public string FontFamily() => fontFamily;
        public void FontFamily(string value) => fontFamily = value;
        public int FontSize() => fontSize;
        public void FontSize(int value) => fontSize = value;
        public bool Bold() => bold;
        public void Bold(bool value) => bold = value;

        /// <summary>
        /// The prefix that marks a parameter in a script.
        /// </summary>
        public string GetParameterPrefix() => C();

        /// <summary>
        /// The prefix that marks a parameter in a script.
        /// </summary>
        public string ParamToken => C();

        /// <summary>
        /// The query terminator (OptionsForm's ConfigQueryTerminator).
        /// </summary>
        public string QueryTerminator => l();

        // Names other callers use for some of the values above. OptionsForm's captions tell which
        // value is which: AutoSaveSessions f, EnableQuickMath aM, LogQueriesAndResult am,
        // AssignAliasesInFromClause aD, ForceQuotedIdentifiers ad, EnableDrillDownResults aN,
        // RightAlignNumericValues j, ShowWarningMessages K, ParseCommentsLocally k,
        // PreferPluginForDdl J, ConsiderUniqueIndexWhileBrowsing al, ParameterString C,
        // DisplayDelayTimeInMilliseconds ac, MaxSizeForGridCell an, RecordCountInHistoryTab ao,
        // EnableDisableDataLookup ae (a combo, 0 = off).
        public bool KeepSessions() => f();
        /// <summary>
        /// Several names below read the same field. IsSessionLogEnabled and LogSqlMessages both
        /// return am(), so they can never disagree. Giving one of them its own value means adding a
        /// field.
        /// </summary>
        public bool QuickMathOnClick() => aM();
        public bool IsSessionLogEnabled() => am();
        public bool LogSqlMessages() => am();
        public bool GetUseAliases() => aD();
        public bool AlwaysQuoteIdentifiers() => ad();
        public bool GetQuoteIdentifiers() => ad();
        public bool ShowRelatedKeys() => aN();
        public bool RightAlignNumbers() => j();
        public bool IsRightAlignNumbers() => j();
        public bool ShowWarnings() => K();
        public bool StripComments() => k();
        public bool IgnoreComments() => k();
        public bool UsePluginForScripts() => J();
        public bool UseUniqueIndexAsPrimaryKey() => al();
        public bool UseIndexAsPrimaryKey() => al();
        public bool ShouldRepairPrimaryKeys() => al();
        /// <summary>
        /// Any nonzero ae counts as on, negative values included. Only 0 turns the lookup off.
        /// </summary>
        public bool ForeignKeyLookup() => ae() != 0;
        /// <summary>
        /// GetParameterPrefix, ParamToken and PrefixFrom all read C(), which only A(string) sets.
        /// </summary>
        public string PrefixFrom() => C();
        public int GetIdleInterval() => ac();
        public int MaxColumnWidth() => an();
        public int GetMaxColumnWidth() => an();
        /// <summary>
        /// Each call builds a new Font. The caller owns it and must dispose it.
        /// </summary>
        public Font ap() => CreateFont();
        public Font GetOutputFont() => CreateFont();
        public Font ResultFont() => CreateFont();

        // No caption of OptionsForm matches these callers' names; each reads one of the two
        // values the dialog does not show (ag) or one whose caption comes nearest.
        public bool IsMdiMode() => ag();
        /// <summary>
        /// IsMdiMode and MaximizeChildren both read ag, so they are always equal.
        /// </summary>
        public bool MaximizeChildren() => ag();
        public bool SkipPromptOnShutdown() => o();
        public bool ExecuteOnReload() => F();
        public bool FormatBeforeExecute() => E();
        public bool IsSubstitutionEnabled() => P();

        /// <summary>
        /// The date format an exported result is written with. No option of OptionsForm holds
        /// one, so it is the user's culture's short date pattern.
        /// </summary>
        public string GetDateFormat() => System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

        /// <summary>
        /// The number format an exported result is written with: the culture's number format
        /// with its usual count of decimals ("N2" for most cultures).
        /// </summary>
        public string GetNumberFormat() => "N" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;

        /// <summary>
        /// The editor font of these preferences.
        /// </summary>
        public Font CreateFont()
        {
            // fontSize starts at 0, and a Font with size 0 throws ArgumentException. FontSize(int)
            // must therefore be given a positive size before the first call. The int becomes a
            // size in points, for example 10 gives 10 pt. Bold false gives Regular, and no other
            // style can be expressed.
            return new Font(fontFamily, fontSize, bold ? FontStyle.Bold : FontStyle.Regular);
        }
    }
}
