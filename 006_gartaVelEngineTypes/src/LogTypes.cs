using System;

namespace gartaVel.Engine.Types
{
    /// <summary>
    /// 로그 타입
    /// </summary>
    public enum LogTypes
    {
        /// <summary>
        /// 일반적인 ( 엔진의 Flow를 확인하기 위함 )
        /// </summary>
        Log = 0,       
        
        /// <summary>
        /// 중요한
        /// </summary>
        Notice = 1,        

        /// <summary>
        /// 경고
        /// </summary>
        Warning = 2,      
        
        /// <summary>
        /// 중요한 에러 
        /// </summary>
        Exception = 3,

        /// <summary>
        /// 일반적인 에러
        /// </summary>
        Error = 4,
    }
}
