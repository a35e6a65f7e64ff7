/*
 * Keeps an ordered list of link documents, each holding path, name, title and action strings plus
 * start and end flags. Select never fails on a bad index, and SelectSet pads the list with empty
 * documents so that any index past the end can be written.
 */
using System.Collections.Generic;

namespace CramLinkCS {
    /// <summary>
    /// リンクの箱詰のドキュメント1件。
    /// </summary>
    public class CFileDoc {
        public string DocPathName = "";
        public string DocName = "";
        public string TitleName = "";
        public string ActionName = "";
        public bool FlgStart;
        public bool FlgEnd;
    }

    /// <summary>
    /// ドキュメントのリスト。範囲外の Select は空のドキュメントを返し、SelectSet はリストを
    /// その位置まで広げる。
    /// </summary>
    public class CFileDocList {
        List<CFileDoc> m_Docs = new List<CFileDoc>();

        public CFileDocList() {
        }

        public CFileDocList(int Count) {
            for (int i = 0; i < Count; i++) {
                m_Docs.Add(new CFileDoc());
            }
        }

        public int Count {
            get {
                return m_Docs.Count;
            }
        }

        public CFileDoc Select(int Index) {
            if ((Index >= 0) && (Index < m_Docs.Count)) {
                return m_Docs[Index];
            }
            // An out-of-range read returns a new empty document that is not stored in the list, so
            // changes made to it are lost.
            return new CFileDoc();
        }

        public void SelectSet(int Index, CFileDoc Doc) {
            // Example: with 2 entries, SelectSet(4, d) appends empty documents at 2, 3 and 4, then
            // replaces entry 4 with d.
            while (m_Docs.Count <= Index) {
                m_Docs.Add(new CFileDoc());
            }
            m_Docs[Index] = Doc;
        }

        public void Add(CFileDoc Doc) {
            m_Docs.Add(Doc);
        }

        public void Clear() {
            m_Docs.Clear();
        }
    }
}
