/*
 * Fills two Unity layouts, one horizontal and one vertical, with one row per bet category from a
 * PayoutData object. Each row shows either payout values or purchase limits, depending on CurType.
 * SetData destroys the old rows in both containers, then runs WriteData once per container with
 * that container's own row prefab, so both layouts get the same rows. WriteData adds a row only
 * for a category whose array has exactly two entries and a nonzero second entry. CreateItem fills
 * that row's two text labels. CurType must be set before SetData because it is read while rows are
 * built.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game7
{
    public class UIGame7DataPayout : UIGame7DataBase
    {
        /// <summary>
        /// Payout is the payout rate and Limit is the purchase limit; this choice decides which
        /// value format CreateItem writes.
        /// </summary>
        public enum PayoutOrLimit
        {
            /// <summary>
            /// 배당률
            /// </summary>
            Payout,
            /// <summary>
            /// 구매제한
            /// </summary>
            Limit,
        }

        [SerializeField]
        private GameObject mContentH;
        [SerializeField]
        private GameObject mContentV;

        [SerializeField]
        private GameObject mItemPrefabH;
        [SerializeField]
        private GameObject mItemPrefabV;

        public PayoutOrLimit CurType;

        /// <summary>
        /// These are literal placeholders that are replaced in the localized pattern by the first
        /// and second array value; the replacement is plain text substitution, not string.Format.
        /// </summary>
        readonly string STR_TYPE_LEFT = "{0}";
        readonly string STR_TYPE_RIGHT = "{1}";

        public void SetData(object _data)
        {
            // An argument of any other type makes this cast throw.
            var payoutData = (PayoutData)_data;

            ClearAllChild();

            WriteData(payoutData, mContentH, mItemPrefabH);
            WriteData(payoutData, mContentV, mItemPrefabV);
        }

        void WriteData(PayoutData _data, GameObject _parentsPrefab, GameObject _childrenPrefab)
        {
            // The null check comes first so Length is safe to read. For example, straight = {1,
            // 35} adds a row, while {1, 0} or a three-element array is skipped.
            if (_data.straight != null && _data.straight.Length == 2 && _data.straight[1] != 0)
            {
                CreateItem(_data.straight, _parentsPrefab, _childrenPrefab, LMMonoSingleton<LocManager>.GetInstance().getString(FLocalizeString.KEY_GAME7_PAYOUT_TYPE_STRAIGHTSINGLE));
            }

            if (_data.redblack != null && _data.redblack.Length == 2 && _data.redblack[1] != 0)
            {
                CreateItem(_data.redblack, _parentsPrefab, _childrenPrefab, LMMonoSingleton<LocManager>.GetInstance().getString(FLocalizeString.KEY_GAME7_PAYOUT_TYPE_REDBLACK));
            }

            if (_data.smallbig != null && _data.smallbig.Length == 2 && _data.smallbig[1] != 0)
            {
                CreateItem(_data.smallbig, _parentsPrefab, _childrenPrefab, LMMonoSingleton<LocManager>.GetInstance().getString(FLocalizeString.KEY_GAME7_PAYOUT_TYPE_SMALLBIG));
            }

            if (_data.evenodd != null && _data.evenodd.Length == 2 && _data.evenodd[1] != 0)
            {
                CreateItem(_data.evenodd, _parentsPrefab, _childrenPrefab, LMMonoSingleton<LocManager>.GetInstance().getString(FLocalizeString.KEY_GAME7_PAYOUT_TYPE_EVENODD));
            }

            if (_data.dozen != null && _data.dozen.Length == 2 && _data.dozen[1] != 0)
            {
                CreateItem(_data.dozen, _parentsPrefab, _childrenPrefab, LMMonoSingleton<LocManager>.GetInstance().getString(FLocalizeString.KEY_GAME7_PAYOUT_TYPE_DOZEN));
            }

            if (_data.head != null && _data.head.Length == 2 && _data.head[1] != 0)
            {
                CreateItem(_data.head, _parentsPrefab, _childrenPrefab, LMMonoSingleton<LocManager>.GetInstance().getString(FLocalizeString.KEY_GAME7_PAYOUT_TYPE_HEAD));
            }

            if (_data.evenoddbig != null && _data.evenoddbig.Length == 2 && _data.evenoddbig[1] != 0)
            {
                CreateItem(_data.evenoddbig, _parentsPrefab, _childrenPrefab, LMMonoSingleton<LocManager>.GetInstance().getString(FLocalizeString.KEY_GAME7_PAYOUT_TYPE_BIGEVENODD));
            }

            if (_data.evenoddsmall != null && _data.evenoddsmall.Length == 2 && _data.evenoddsmall[1] != 0)
            {
                CreateItem(_data.evenoddsmall, _parentsPrefab, _childrenPrefab, LMMonoSingleton<LocManager>.GetInstance().getString(FLocalizeString.KEY_GAME7_PAYOUT_TYPE_SMALLEVENODD));
            }
        }

        /// <summary>
        /// 종류, 수치, 부모프리팹, 자식프리팹
        /// </summary>
        void CreateItem(float[] _payoutOrLimit, GameObject _parentsPrefab, GameObject _childrenPrefab, string _kindText)
        {
            // The row prefab must hold at least two Text components; the first receives the
            // category name and the second the value. The copy is activated whatever the prefab's
            // active state.
            var obj = Instantiate(_childrenPrefab, _parentsPrefab.transform);
            obj.SetActive(true);

            //종류텍스트
            obj.GetComponentsInChildren<Text>()[0].text = _kindText;

            var text = string.Empty;

            // With Payout and values {1, 35}, "{0}" becomes "1" and "{1}" becomes "35". With
            // Limit, both values are truncated to int, so {1000.7, 50000} is formatted as
            // GetKg(1000) and GetKg(50000) joined by " - ". Any other CurType leaves the value
            // text empty.
            switch (CurType)
            {
                case PayoutOrLimit.Payout:
                    text = LMMonoSingleton<LocManager>.GetInstance().getString(FLocalizeString.KEY_GAME7_PAYOUT_TYPE_VALUE);
                    text = text.Replace(STR_TYPE_LEFT, _payoutOrLimit[0] + string.Empty);
                    text = text.Replace(STR_TYPE_RIGHT, _payoutOrLimit[1] + string.Empty);
                    break;
                case PayoutOrLimit.Limit:
                    text = string.Concat(UIGame7Config.GetKg((int)_payoutOrLimit[0]), " - ", UIGame7Config.GetKg((int)_payoutOrLimit[1]));
                    break;
                default:
                    break;
            }

            //수치텍스트
            obj.GetComponentsInChildren<Text>()[1].text = text;
        }

        /// <summary>
        /// Destroy only takes effect at the end of the frame, so childCount does not shrink during
        /// the loop and indexing by i reaches every child.
        /// </summary>
        void ClearAllChild()
        {
            for (int i = 0; i < mContentH.transform.childCount; i++)
            {
                Destroy(mContentH.transform.GetChild(i).gameObject);
            }

            for (int i = 0; i < mContentV.transform.childCount; i++)
            {
                Destroy(mContentV.transform.GetChild(i).gameObject);
            }
        }

        void OnEnable()
        {

        }

        /// <summary>
        /// Drops the serialized references when the component is destroyed.
        /// </summary>
        void OnDestroy()
        {
            mContentH = null;
            mContentV = null;
            mItemPrefabH = null;
            mItemPrefabV = null;
        }

        void Start()
        {

        }
    }
}
