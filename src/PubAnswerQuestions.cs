/*
 * Keeps an ordered list of PubAnswerQuestion objects on top of CollectionBase. Every add or insert
 * stamps the item with a running AddedOrderNo taken from one counter, so items can later be found
 * by that number or by SEQ. The counter starts at 1, only grows, and does not go back when items
 * are removed. The typed enumerator lets foreach over this collection yield PubAnswerQuestion
 * values directly.
 */
using System;
using System.Collections;

namespace WebBLL
{
    #region PubAnswerQuestions
    /// <summary>
    /// PubAnswerQuestions
    /// </summary>
    [Serializable]
    public class PubAnswerQuestions : CollectionBase
    {
        /// <summary>
        /// 排序流水號(最大者)
        /// </summary>
        public int NextAddedOrder
        {
            // Returns the number that the next Add or Insert will assign, which is one more than
            // the last number handed out.
            get { return (_nextAddedOrderNo); }
        }
        private int _nextAddedOrderNo = 1;

        /// <summary>
        /// PubAnswerQuestions
        /// </summary>
        public PubAnswerQuestions() { }

        /// <summary>
        /// PubAnswerQuestions
        /// </summary>
        /// <param name="objs"></param>
        public PubAnswerQuestions(PubAnswerQuestions objs)
        {
            // Stores the same objects as objs, not copies, so their AddedOrderNo also changes as
            // seen through objs. Each item is stamped here and then again inside Add, which uses
            // two numbers per item. Starting from an empty collection, two items end with orders 2
            // and 4, and NextAddedOrder becomes 5.
            for (int i = 0; i < objs.Count; i++)
            {
                PubAnswerQuestion pubAnswerQuestion = (PubAnswerQuestion)objs.List[i];
                pubAnswerQuestion.AddedOrderNo = _nextAddedOrderNo;
                _nextAddedOrderNo++;
                this.Add(pubAnswerQuestion);
            }
        }

        /// <summary>
        /// PubAnswerQuestions
        /// </summary>
        /// <param name="arrObj"></param>
        public PubAnswerQuestions(PubAnswerQuestion[] arrObj)
        {
            // The array items are stamped twice in the same way, so their final numbers are even
            // when the counter starts at 1.
            for (int i = 0; i < arrObj.Length; i++)
            {
                PubAnswerQuestion pubAnswerQuestion = arrObj[i];
                pubAnswerQuestion.AddedOrderNo = _nextAddedOrderNo;
                _nextAddedOrderNo++;
                this.Add(pubAnswerQuestion);
            }
        }

        public PubAnswerQuestion this[int index]
        {
            // Casts the stored item back to PubAnswerQuestion. An index outside 0 to Count-1 makes
            // the underlying list throw ArgumentOutOfRangeException.
            get { return (PubAnswerQuestion)List[index]; }
        }

        /// <summary>
        /// Check PubAnswerQuestion have already exist
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Contains(PubAnswerQuestion obj) { return (List.Contains(obj)); }

        /// <summary>
        /// Get IndexOf
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int IndexOf(PubAnswerQuestion obj) { return (List.IndexOf(obj)); }
        /// <summary>
        /// Add
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Add(PubAnswerQuestion obj)
        {
            // Overwrites any AddedOrderNo the object already had, so an object taken from another
            // collection gets this collection's next number.
            obj.AddedOrderNo = _nextAddedOrderNo;
            _nextAddedOrderNo++;
            return (List.Add(obj));
        }
        /// <summary>
        /// AddRange
        /// </summary>
        /// <param name="objs"></param>
        public void AddRange(PubAnswerQuestions objs)
        {
            // Stamps each item twice, as the constructors do. Appending two items while the
            // counter is at 3 gives them 4 and 6 and leaves the counter at 7.
            for (int i = 0; i < objs.Count; i++)
            {
                PubAnswerQuestion pubAnswerQuestion = (PubAnswerQuestion)objs.List[i];
                pubAnswerQuestion.AddedOrderNo = _nextAddedOrderNo;
                _nextAddedOrderNo++;
                this.Add(pubAnswerQuestion);
            }
        }

        /// <summary>
        /// AddRange
        /// </summary>
        /// <param name="arrObj"></param>
        public void AddRange(PubAnswerQuestion[] arrObj)
        {
            for (int i = 0; i < arrObj.Length; i++)
            {
                PubAnswerQuestion pubAnswerQuestion = arrObj[i];
                pubAnswerQuestion.AddedOrderNo = _nextAddedOrderNo;
                _nextAddedOrderNo++;
                this.Add(pubAnswerQuestion);
            }
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="index"></param>
        /// <param name="obj"></param>
        public void Insert(int index, PubAnswerQuestion obj)
        {
            // The number records when the item was added, not where it sits. Inserting at index 0
            // into a list numbered 1 to 3 gives the new item 4.
            obj.AddedOrderNo = _nextAddedOrderNo;
            _nextAddedOrderNo++;
            List.Insert(index, obj);
        }
        /// <summary>
        /// Remove
        /// </summary>
        /// <param name="obj"></param>
        public void Remove(PubAnswerQuestion obj) { List.Remove(obj); }
        /// <summary>
        /// CopyTo
        /// </summary>
        /// <param name="arrObj"></param>
        /// <param name="index"></param>
        public void CopyTo(PubAnswerQuestion[] arrObj, int index) { List.CopyTo(arrObj, index); }

        /// <summary>
        /// Get PubAnswerQuestion
        /// </summary>
        /// <param name="pnSEQ"></param>
        /// <returns></returns>
        public PubAnswerQuestion Find(Int32 pnSEQ)
        {
            PubAnswerQuestion result = null;
            for (int i = 0; i < Count; i++)
            {
                // A linear scan that returns the first item with this SEQ, or null when none
                // matches. Items that were never loaded and never had SEQ set all hold 0, so
                // looking up 0 returns the earliest of them.
                if (((PubAnswerQuestion)List[i]).SEQ == pnSEQ)
                {
                    result = ((PubAnswerQuestion)List[i]);
                    return result;
                }
            }
            return result;
        }
        /// <summary>
        /// FindByOrder
        /// </summary>
        /// <param name="pnAddedOrderNo"></param>
        /// <returns></returns>
        public PubAnswerQuestion FindByOrder(int pnAddedOrderNo)
        {
            PubAnswerQuestion result = null;
            for (int i = 0; i < Count; i++)
            {
                // Returns the first item with this order number, or null when none matches.
                if (((PubAnswerQuestion)List[i]).AddedOrderNo == pnAddedOrderNo)
                {
                    result = ((PubAnswerQuestion)List[i]);
                    return result;
                }
            }
            return result;
        }
        /// <summary>
        /// Custom GetEnumerator
        /// </summary>
        /// <returns></returns>
        public new PubAnswerQuestionsEnumerator GetEnumerator()
        {
            // Hides CollectionBase.GetEnumerator. A foreach over a variable typed
            // PubAnswerQuestions uses this method, while code that holds the collection as
            // IEnumerable gets the base enumerator.
            return new PubAnswerQuestionsEnumerator(this);
        }
    }
    /// <summary>
    /// PubAnswerQuestionsEnumerator
    /// </summary>
    public class PubAnswerQuestionsEnumerator : IEnumerator
    {
        private IEnumerator _enumerator = null;
        private IEnumerable _temp = null;
        /// <summary>
        /// PubAnswerQuestionsEnumerator
        /// </summary>
        /// <param name="mappings"></param>
        public PubAnswerQuestionsEnumerator(PubAnswerQuestions mappings)
        {
            // The cast to IEnumerable reaches CollectionBase's own enumerator. Calling
            // mappings.GetEnumerator() directly would resolve to the hiding method above and
            // recurse without end. Changing the collection during enumeration makes the underlying
            // enumerator throw InvalidOperationException.
            _temp = (IEnumerable)(mappings);
            this._enumerator = _temp.GetEnumerator();
        }
        /// <summary>
        /// Current
        /// </summary>
        public PubAnswerQuestion Current
        {
            get { return ((PubAnswerQuestion)(_enumerator.Current)); }
        }

        #region IEnumerator

        object IEnumerator.Current
        {
            get { return (_enumerator.Current); }
        }
        /// <summary>
        /// MoveNext
        /// </summary>
        /// <returns></returns>
        public bool MoveNext() { return (_enumerator.MoveNext()); }
        /// <summary>
        /// The explicit interface members forward to the same inner enumerator as the public ones,
        /// so either route moves the same position.
        /// </summary>
        bool IEnumerator.MoveNext() { return (_enumerator.MoveNext()); }

        public void Reset() { _enumerator.Reset(); }
        void IEnumerator.Reset() { _enumerator.Reset(); }

        #endregion
    }
    #endregion
}
