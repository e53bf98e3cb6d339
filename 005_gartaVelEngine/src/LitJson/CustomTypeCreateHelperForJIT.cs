using System;
using System.Collections.Generic;
using gartaVel.Engine.Extensions;
using gartaVel.Engine.Log;


namespace LitJson
{
    /// <summary>
    /// <para>JIT 문제에 대응하기 위해서 Type마다 1:1로 대응되는 생성 메서드를 등록해두고 사용함.</para>
    /// </summary>
    public class CustomTypeCreateHelperForJIT
    {
        /// <summary>
        /// <para>Type을 key로 하여 해당 Type의 인스턴스를 생성하는 메서드를 담아두는 Dictionary.</para>
        /// </summary>
        private static Dictionary<Type, Func<object>> creatorDictionary = new Dictionary<Type, Func<object>>();
        
        /// <summary>
        /// <para>기본 값일 때 LitJson 라이브러리 기본 루틴대로 처리함.</para>
        /// <para>작동안하게 하고 싶은 디버깅용 목적등이 있으면 끌어도 될 수 있도록 개방형으로 열어놓음.</para>
        /// </summary>
        private static bool useCustomTypeCreateHelperForJIT;
        /// <summary>
        /// <para>등록되지 않은 제네릭 Type을 생성하려 할 때 에러 로그를 남길지 여부.</para>
        /// </summary>
        private static bool throwOnNotAppendGenericException;

        /// <summary>
        /// Registered creators are used only while this is on; otherwise every call returns null.
        /// </summary>
        public static bool UseCustomTypeCreateHelperForJIT { get => useCustomTypeCreateHelperForJIT; set => useCustomTypeCreateHelperForJIT = value; }
        /// <summary>
        /// When on, a generic type with no registered creator is logged as an error; nothing is
        /// thrown.
        /// </summary>
        public static bool ThrowNotAppendGenericException { get => throwOnNotAppendGenericException; set => throwOnNotAppendGenericException = value; }
        /// <summary>
        /// <para>Generic Dictionary 내부에 Key와 Value 요소 갯수</para>
        /// </summary>
        public static int DictionaryCountForTest { get { return creatorDictionary.Count; } }

        /// <summary>
        /// Registers the creator, then calls it once so a mismatched result is reported right away,
        /// whether the switch is on or off.
        /// </summary>
        public static T Add<T>(Func<object> action) where T: class
        {
            var type = typeof(T);
            if(type == null)
            {
                LoggerLT.Error("CustomTypeCreateHelper: 추가하려는 Type 인스턴스가 null입니다.");
            }

            // Dictionary.Add throws if the type is already registered, so each type can be added
            // only once.
            creatorDictionary.Add(type, action);
            var ret = action() as T;
            if(ret == null)
            {
                LoggerLT.Error("CustomTypeCreateHelper: 생성 결과가 입력한 타입과 다릅니다.");
            }

            return ret;
        }

        

        /// <summary>
        /// <para>등록된 타입이면 등록된 생성 메서드를 호출한 결과를 반환</para>
        /// <para>등록되지 않은 타입이면 null 반환</para>
        /// </summary>
        public static object CreateInstance(Type type)
        {
            if(useCustomTypeCreateHelperForJIT)
            {
                if(type == null)
                {
                    LoggerLT.Error("CustomTypeCreateHelper: 생성하려는 Type 인스턴스가 null입니다.");
                }
                Func<object> creator;
                if(creatorDictionary.TryGetValue(type, out creator))
                {
                    if(creator == null)
                    {
                        LoggerLT.Error("CustomTypeCreateHelper: ?! 생성함수가 없어요;");
                    }

                    var ret = creator.Invoke();
                    if(ret == null)
                    {
                        LoggerLT.Error("CustomTypeCreateHelper: " + type.GetCSharpRepresentation(true) + "을 생성할 수 없었습니다.");
                    }
                    return ret;
                }
                else
                {
                    if(type.IsGenericType && throwOnNotAppendGenericException)
                    {
                        LoggerLT.Error("CustomTypeCreateHelper: " + type.GetCSharpRepresentation(true) + "은 제네릭 Type이지만 CustomTypeCreateHelperForJIT에 등록하지 않았습니다. Dictionary Count:" + creatorDictionary.Count);
                    }
                }
            }

            // Null tells the caller no creator handled the type, including when the helper is
            // switched off.
            return null;
        }
    }
}
