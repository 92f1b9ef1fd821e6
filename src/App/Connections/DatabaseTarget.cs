/*
 * Describes a database target by an endpoint string and a port number, and classifies the endpoint
 * into a DatabaseKind when it is constructed. The constructor stores both values and then runs
 * ResolveKind. ResolveKind compares the endpoint, ignoring case, with a fixed series of strings
 * from LazyStringTable and keeps the first match. HasEndpoint and IsUnsupported answer questions
 * from that stored state. Kind is a public field and the Endpoint setter does not rerun
 * ResolveKind, so changing either one after construction lets Endpoint and Kind disagree.
 */
using System;
using WinSQL.Logic;
using WinSQL.Config;
using App.Core;
using Resources2;

namespace App.Connections
{
    public class DatabaseTarget
    {
        /// <summary>
        /// Unknown is the fallback when no string matches, and ResolveKind can produce every
        /// member, including Unknown.
        /// </summary>
        public enum DatabaseKind
        {

            Unknown,
            Variant01,
            Variant02,
            Variant03,
            Variant04,
            Variant05,
            Variant06,
            Variant07,
            Variant08,
            Variant09,
            Variant10,
            Variant11,
            Variant12,
            Variant13,
            Variant14,
            Variant15,
            Variant16,
            Variant17,
            Variant18,
            Variant19,
            Variant20,
            Variant21,
        }

        /// <summary>
        /// Only ResolveKind sets this inside the class, but as a public field callers can overwrite
        /// it, and that directly changes what IsUnsupported returns.
        /// </summary>
        public DatabaseTarget.DatabaseKind Kind;

        private string endpoint;
        private int port;

        /// <summary>
        /// The order matters because ResolveKind reads the db argument, not Endpoint, and runs
        /// last. A null db reaches g.Equals and throws NullReferenceException after Endpoint and
        /// Port have already been assigned. The second argument goes into Port unchanged, with no
        /// range check.
        /// </summary>
        public DatabaseTarget(string db, int type)
        {
            this.Endpoint = db;
            this.Port = type;
            this.ResolveKind(db);
        }

        public string Endpoint
        {
            get { return this.endpoint; }
            set { this.endpoint = value; }
        }

        public int Port
        {
            get { return this.port; }
            set { this.port = value; }
        }

        /// <summary>
        /// Uses an ordinal comparison that ignores case, so only letter case is ignored;
        /// surrounding spaces or any other difference fall through to Unknown. The branches are
        /// tested top to bottom and the first equal string decides. They do not follow the enum
        /// order: for example, the tenth test yields Variant16 and the fifteenth yields Variant06.
        /// Two separate strings both map to Variant01.
        /// </summary>
        private void ResolveKind(string g)
        {
            if (g.Equals(LazyStringTable.GetString1615(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant02;
            else if (g.Equals(LazyStringTable.GetString1616(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant03;
            else if (g.Equals(LazyStringTable.GetString1617(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant04;
            else if (g.Equals(LazyStringTable.GetString1618(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant05;
            else if (g.Equals(LazyStringTable.GetString1619(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant07;
            else if (g.Equals(LazyStringTable.GetString1620(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant08;
            else if (g.Equals(LazyStringTable.GetString1621(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant09;
            else if (g.Equals(LazyStringTable.GetString1622(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant10;
            else if (g.Equals(LazyStringTable.GetString1623(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant11;
            else if (g.Equals(LazyStringTable.GetString1624(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant16;
            else if (g.Equals(LazyStringTable.GetString1625(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant12;
            else if (g.Equals(LazyStringTable.GetString1626(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant13;
            else if (g.Equals(LazyStringTable.GetString1627(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant14;
            else if (g.Equals(LazyStringTable.GetString1628(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant15;
            else if (g.Equals(LazyStringTable.GetString1629(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant06;
            else if (g.Equals(LazyStringTable.GetString1630(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant17;
            else if (g.Equals(LazyStringTable.GetString1631(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant18;
            else if (g.Equals(LazyStringTable.GetString1632(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant19;
            else if (g.Equals(LazyStringTable.GetString1633(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant20;
            else if (g.Equals(LazyStringTable.GetString1634(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant21;
            else if (g.Equals(LazyStringTable.GetString1635(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant01;
            else if (g.Equals(LazyStringTable.GetString1636(), StringComparison.OrdinalIgnoreCase))
                this.Kind = DatabaseKind.Variant01;
            else
                this.Kind = DatabaseKind.Unknown;
        }

        /// <summary>
        /// True for any non-empty string, whether or not ResolveKind recognised it, so an endpoint
        /// that resolved to Unknown still counts.
        /// </summary>
        public bool HasEndpoint()
        {
            return !String.IsNullOrEmpty(this.Endpoint);
        }

        /// <summary>
        /// Lists fifteen kinds. The other seven (Unknown, Variant01 and Variant17 through
        /// Variant21) return false, so an unrecognised endpoint is not reported as unsupported. A
        /// new enum member stays outside this list until it is added here.
        /// </summary>
        public bool IsUnsupported()
        {
            return (this.Kind == DatabaseKind.Variant12 || this.Kind == DatabaseKind.Variant07 || this.Kind == DatabaseKind.Variant13 || this.Kind == DatabaseKind.Variant10 ||
                    this.Kind == DatabaseKind.Variant03 || this.Kind == DatabaseKind.Variant06 || this.Kind == DatabaseKind.Variant08 || this.Kind == DatabaseKind.Variant09 ||
                    this.Kind == DatabaseKind.Variant05 || this.Kind == DatabaseKind.Variant02 || this.Kind == DatabaseKind.Variant15 || this.Kind == DatabaseKind.Variant14 ||
                    this.Kind == DatabaseKind.Variant11 || this.Kind == DatabaseKind.Variant04 || this.Kind == DatabaseKind.Variant16);
        }
    };

}
