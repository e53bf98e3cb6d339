using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.ItemGen
{
    /// <summary>
    /// Rows are loaded by position, so sheet column order must match the field order here.
    /// </summary>
    public class ItemMainValueFactorSpec
    {
        /// <summary>
        /// 테이블 연동 용도가 아닌 순번 로드 해서 시트 열 순서만 맞추면 되기 때문에 그냥 값만 넣거나 빼도 됩니다.
        /// </summary>
        public int Index;
        /// <summary>
        /// 제작 - 간격
        /// </summary>
        public int CraftFrequency;
        /// <summary>
        /// 가챠 - 간격
        /// </summary>
        public int GachaFrequency;

        /// <summary>
        /// 메인가치 비중보정 값 - 비율
        /// </summary>
        public float MainValueFactor;
    }

    /// <summary>
    /// Weights for each inner grade, split by source (craft, gacha, lucky shop) and by catalyst
    /// grade 1 to 5.
    /// </summary>
    public class ItemGenInnerGradeSpec
    {
        public ItemInnerGrade InnerGrade;

        public int Frequency;

        public int CraftFrequency;
        public int GachaFrequency;
        public int LuckyShopFrequency;

        /// <summary>
        /// 이니그레이드별 메인가치 보정 값
        /// </summary>
        public float MainValueFactor;

        /// <summary>
        /// 보유한 일반 촉매 등급 별 가중치
        /// </summary>
        public int FrequencyByCatalystGrade1;
        public int FrequencyByCatalystGrade2;
        public int FrequencyByCatalystGrade3;
        public int FrequencyByCatalystGrade4;
        public int FrequencyByCatalystGrade5;
    }
}
