using System;
using System.Collections.Generic;

namespace gartaVel.Engine.Gacha {
    /// <summary>
    /// Items are drawn with a weight given by frequency. FindIndexOfProb performs a binary search
    /// over a subrange, bounded by start and last inclusive, and returns -1 when no index matches.
    /// SelectRandomItem is to be called only after at least one item is added; check IsEmpty first.
    /// </summary>
    public interface IGachaTable<T> {
        /// <summary>
        /// 아이템 리스트 반환
        /// </summary>
        List<T> GetItemList();

        /// <summary>
        /// 아이템 추가
        /// </summary>
        void AddItem(T item, int frequency);

        /// <summary>
        /// 같은 빈도의 아이템들을 한 번에 넣음, 낱개 입력 했을 때와 성능 차이 없음, 그러나 코드를 명료하게 인식하기 위함
        /// </summary>        
        void AddSameFrequencyItemList(List<T> itemList, int frequency);

        /// <summary>
        /// 같은 빈도의 아이템들을 한 번에 넣음, 낱개 입력 했을 때와 성능 차이 없음, 그러나 코드를 명료하게 인식하기 위함
        /// </summary>        
        void AddSameFrequencyItemList(T[] items, int frequency);

        /// <summary>
        /// 아이템 목록의 부분수열을 이분탐색으로 찾은 뒤 조건에 부합하는 인덱스 반환, 주어진 확률에 대한 newDBElementCharacter List Index 반환
        /// </summary>
        /// <param name="val">probRand의 난수변수</param>
        /// <param name="start">시작 0</param>
        /// <param name="last">끝 newDBElementCharacter.Length-1</param>
        /// <returns>결과의 인덱스, 오류는 -1 반환</returns>
        int FindIndexOfProb(int val, int start, int last);

        /// <summary>
        /// 뽑기, 아이템이 추가된 후에는 이 메서드로 랜덤한 인덱스 추출 가능
        /// </summary>
        /// <returns></returns>
        T SelectRandomItem();

        /// <summary>
        /// 테이블에 아이템 목록이 비어있는지 확인
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// 테이블에서 아이템 목록을 제거
        /// </summary>
        void RemoveItem(T item);
    }

}
