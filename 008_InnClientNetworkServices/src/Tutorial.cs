namespace Inn.Client.Network.Services
{
    using Inn.Client.Network.RawClients;
    using Inn.Network.API.Definitions.PacketInfo;

    /// <summary>
    /// 튜토리얼 API
    /// </summary>
    public class Tutorial
    {
        /// <summary>
        /// All tutorial reports use plain Request with no loading state.
        /// </summary>
        private RawClientRequestHelper client;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="rawClient"></param>
        public Tutorial(RawClient rawClient) { this.client = rawClient.RequestHelper; }

        /// <summary>
        /// 튜토리얼을 클리어했음을 보고하여 이후의 튜토리얼을 진행하게 한다.
        /// </summary>
        /// <param name="tutorialName">클리어한 튜토리얼의 이름</param>
        ///<param name="callback">result IntroTutorialResultInfo</param>
        public void FinishIntroTutorial(string tutorialName, CallbackDelegate<IntroTutorialResultInfo> callback)
        {
            // The tutorial name is sent as given; the server returns what the next step needs.
            this.client.Request<FinishTutorialRequestInfo, IntroTutorialResultInfo>(
                "/tutorial/finish",
                new FinishTutorialRequestInfo { TutorialName = tutorialName },
                callback
                );
        }

        /// <summary>
        /// 포탈개방 튜토리얼을 진행하였음을 보고한다.
        /// </summary>
        /// <param name="callback">result PortalTutorialResultInfo</param>
        public void FinishPortalTutorial(string tutorialName, CallbackDelegate<PortalTutorialResultInfo> callback)
        {
            this.client.Request<FinishPortalTutorialRequestInfo, PortalTutorialResultInfo>(
                "/tutorial/finishportaltuto",
                new FinishPortalTutorialRequestInfo { TutorialName = tutorialName },
                callback
                );
        }

        /// <summary>
        /// 시나리오 던전 튜토리얼을 진행하였음을 보고한다.
        /// </summary>
        /// <param name="callback">result ScenarioDungeonTutorialResultInfo</param>
        public void FinishScenarioDungeonTutorial(CallbackDelegate<ScenarioDungeonTutorialResultInfo> callback)
        {
            // The tutorial name is fixed here instead of taken as a parameter as in the other
            // report methods.
            this.client.Request<FinishScenarioDungeonTutorialRequestInfo, ScenarioDungeonTutorialResultInfo>(
                "/tutorial/finishscenariodungeontuto",
                new FinishScenarioDungeonTutorialRequestInfo { TutorialName = "Tutorial3" },
                callback
                );
        }

        /// <summary>
        /// 펍 튜토리얼을 진행하였음을 보고한다.
        /// </summary>
        /// <param name="callback">result PubTutorialResultInfo</param>
        public void FinishPubTutorial(string tutorialName, CallbackDelegate<PubTutorialResultInfo> callback)
        {
            this.client.Request<FinishPubTutorialRequestInfo, PubTutorialResultInfo>(
                "/tutorial/finishpubtuto",
                new FinishPubTutorialRequestInfo { TutorialName = tutorialName },
                callback
                );
        }

        /// <summary>
        /// 서브 튜토리얼의 완료 플래그를 제거한다.
        /// </summary>
        /// <param name="tutoName">서브튜토리얼의 완료 플래그를 제거할 튜토리얼 이름 일치</param>
        public void RemoveSubTutorialClearFlag(string tutoName)
        {
            // No callback is passed, so the caller gets no notice of success or failure.
            this.client.Request<NewTutorialInfo>(
                "/tutorial/removesubtutorialclearflag",
                new NewTutorialInfo { TutorialName = tutoName }
                );
        }
    }
}
