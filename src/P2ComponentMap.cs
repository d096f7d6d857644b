/*
 * Holds chemical components together with their matched Aspen and HYSYS records, and resolves a
 * free-text identifier to one of them. P2ComponentMap.Add links a P2Component to its Aspen and
 * HYSYS partners and indexes it in seven hashtables: one per non-empty id, one by upper-cased name
 * and one by formula, where a formula shared by several components is dropped. GetP2Component
 * tries those tables in a fixed order. If none matches, it looks again with the key that
 * userComp.GetP2V83Key returns for the input. All state lives in the map instance, so components
 * must be added before lookups can find them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
namespace P2DataMapResult
{
    /// <summary>
    /// Add reads Name, Formula and the five ids once, when the component is indexed, so they must
    /// be set and non-null beforehand; changing them afterwards does not move the component in the
    /// map's tables.
    /// </summary>
    public class P2Component
    {
		/// <summary>
		/// Aspen匹配的组分
		/// </summary>
		internal AspenComponent m_aspenComp;
		/// <summary>
		/// Hysys匹配的组分
		/// </summary>
		internal HYSYSComponent m_hysysComp;

        public string Name
        {
            set;
            get;
        }
        public string Formula
        {
            set;
            get;
        }
        public string PrimaryId
        {
            set;
            get;
        }
        public string SecondaryId
        {
            set;
            get;
        }
        public string TertiaryId
        {
            set;
            get;
        }
        public string QuaternaryId
        {
            set;
            get;
        }
        public string QuinaryId
        {
            set;
            get;
        }
        public string CASNumber
        {
            set;
            get;
        }

		/// <summary>
		/// Same reference as m_aspenComp, which Add overwrites with the Aspen partner passed to it.
		/// </summary>
		public AspenComponent AspenComponent
		{
			get { return m_aspenComp; }
			set { m_aspenComp = value; }
		}

		public HYSYSComponent HYSYSComponent
		{
			get { return m_hysysComp; }
			set { m_hysysComp = value; }
		}


        public P2Component(string strName, string strFormula, string strID1, string strID2, string strID3, string strID4, string strID5, string strCASNumber)
        {
			Name = strName;
			Formula = strFormula;
			PrimaryId = strID1;
			SecondaryId = strID2;
			TertiaryId = strID3;
			QuaternaryId = strID4;
			QuinaryId = strID5;
			CASNumber = strCASNumber;
        }
    }


    public class AspenComponent
    {
        public string Name
        {
            set;
            get;
        }
        public string Formula
        {
            set;
            get;
        }
        public string CASNumber
        {
            set;
            get;
        }
        public string CompoundClass
        {
            set;
            get;
        }
        public string AlternateName
        {
            set;
            get;
        }

        public AspenComponent(string strName, string strFormula, string strCASNumber, string strCompoundClass, string strAlternateName)
        {
            Name = strName;
            Formula = strFormula;
            CASNumber = strCASNumber;
            CompoundClass = strCompoundClass;
            AlternateName = strAlternateName;
        }
    }
    public class HYSYSComponent
    {
        public string ID
        {
            set;
            get;
        }
        public string CASN
        {
            set;
            get;
        }
        public string MenuName
        {
            set;
            get;
        }
        public string PrintName
        {
            set;
            get;
        }
        public string AspenAlias
        {
            set;
            get;
        }
        public string DipprID
        {
            set;
            get;
        }
        public HYSYSComponent(string strID, string strCASN, string strMenuName, string strPrintName, string strAspenAlias, string strDipprID)
        {
            ID = strID;
            CASN = strCASN;
            MenuName = strMenuName;
            PrintName = strPrintName;
            AspenAlias = strAspenAlias;
            DipprID = strDipprID;
        }
    }

    public class P2ComponentMap
    {
        /// <summary>
        /// Each table maps a key string to a P2Component; Hashtable returns null for a missing key,
        /// which the lookups use as their not-found signal.
        /// </summary>
        Hashtable m_primaryIdMap = new Hashtable();
        Hashtable m_secondaryIdMap = new Hashtable();
        Hashtable m_tertiaryIdMap = new Hashtable();
        Hashtable m_quaternaryIdMap = new Hashtable();
        Hashtable m_quinaryIdMap = new Hashtable();
        Hashtable m_nameMap = new Hashtable();
        Hashtable m_formulaMap = new Hashtable();
        /// <summary>
        /// Formulas seen on more than one component; once a formula is found here, it is kept out
        /// of m_formulaMap for good.
        /// </summary>
        List<string> removedFormulas = new List<string>();

		/// <summary>
		/// Used only by GetP2Component, as the last resort when no table matches the input
		/// directly.
		/// </summary>
		UserCompoent userComp = new UserCompoent();

        public P2ComponentMap()
        {
        }

        /// <summary>
        /// 	根据输入化学式映射添加化学式映射组分到p2组分
        /// </summary>
        /// <param name="p2"></param>
        public void Add(P2Component p2, AspenComponent aspen, HYSYSComponent hysys)
        {
            p2.m_aspenComp = aspen;
            p2.m_hysysComp = hysys;

            // Every id, the name and the formula must be non-null, since Length and the Hashtable
            // key would throw on null; an empty string just leaves that table untouched.
            if (p2.PrimaryId.Length > 0)
            {
                // Plain indexer assignment overwrites, so when two components share an id, or a
                // name in the name table, the one added last wins; only formulas get the
                // shared-key treatment below.
                m_primaryIdMap[p2.PrimaryId] = p2;
            }
            if (p2.SecondaryId.Length > 0)
            {
                m_secondaryIdMap[p2.SecondaryId] = p2;
            }
            if (p2.TertiaryId.Length > 0)
            {
                m_tertiaryIdMap[p2.TertiaryId] = p2;
            }
            if (p2.QuaternaryId.Length > 0)
            {
                m_quaternaryIdMap[p2.QuaternaryId] = p2;
            }
            if (p2.QuinaryId.Length > 0)
            {
                m_quinaryIdMap[p2.QuinaryId] = p2;
            }
            if (p2.Name.Length > 0)
            {
                // Names are stored upper-cased, and lookups upper-case the input, so a name
                // matches whatever its case.
                m_nameMap[p2.Name.ToUpper()] = p2;
            }
            // A formula shared by two or more components maps to none of them, so a lookup never
            // returns an arbitrary one. On the second occurrence the entry is removed and the
            // formula is recorded; from the third on, the removedFormulas check keeps it from being
            // re-added.
            if (m_formulaMap.Contains(p2.Formula))
            {
                //有多个P2组分相同，将其删除，防止漏组分
                m_formulaMap.Remove(p2.Formula);
                removedFormulas.Add(p2.Formula);
            }
            else if (!removedFormulas.Contains(p2.Formula))
            {
                m_formulaMap[p2.Formula] = p2;
            }
        }

        private P2Component GetP2CompFromUserComp(string strP2)
        {
            // Same lookup chain as GetP2Component without its fallback, so translating a key
            // happens at most once and never recurses.
            P2Component temp = m_primaryIdMap[strP2] as P2Component;
            if (temp != null)
                return temp;
            temp = m_secondaryIdMap[strP2] as P2Component;
            if (temp != null)
                return temp;
            temp = m_tertiaryIdMap[strP2] as P2Component;
            if (temp != null)
                return temp;
            temp = m_quaternaryIdMap[strP2] as P2Component;
            if (temp != null)
                return temp;
            temp = m_quinaryIdMap[strP2] as P2Component;
            if (temp != null)
                return temp;
            temp = m_nameMap[strP2.ToUpper()] as P2Component;
            if (temp != null)
                return temp;
            temp = m_formulaMap[strP2] as P2Component;
            if (temp != null)
                return temp;

            return null;
        }

        /// <summary>
        /// 根据输入化学式匹配P2组分
        /// </summary>
        /// <param name="strP2"></param>
        /// <returns></returns>
        public P2Component GetP2Component(string strP2)
        {
            // Tables are tried in a fixed order and the first hit wins: an input equal to one
            // component's SecondaryId and another's name returns the first component, because ids
            // are checked before names.
            P2Component temp = m_primaryIdMap[strP2] as P2Component;
            if (temp != null)
                return temp;
            temp = m_secondaryIdMap[strP2] as P2Component;
            if (temp != null)
                return temp;
            temp = m_tertiaryIdMap[strP2] as P2Component;
            if (temp != null)
                return temp;
            temp = m_quaternaryIdMap[strP2] as P2Component;
            if (temp != null)
                return temp;
            temp = m_quinaryIdMap[strP2] as P2Component;
            if (temp != null)
                return temp;
            // Only the name match ignores case: ids and formulas must match exactly, so 'h2o'
            // finds nothing by formula where 'H2O' would.
            temp = m_nameMap[strP2.ToUpper()] as P2Component;
            if (temp != null)
                return temp;
            // Formulas shared by several added components are absent from this table, so they fall
            // through to the fallback instead of picking one.
            temp = m_formulaMap[strP2] as P2Component;
            if (temp != null)
                return temp;

			// Fallback: the input is translated by userComp.GetP2V83Key and the result is run
			// through the same seven tables; if that fails too, the method returns null.
			temp = GetP2CompFromUserComp(userComp.GetP2V83Key(strP2));
            if (temp != null)
                return temp;
			
            return null;
        }
    }

}
