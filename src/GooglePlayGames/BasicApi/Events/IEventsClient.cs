namespace GooglePlayGames.BasicApi.Events {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Provides access to the player's events from Play Games.
    /// </summary>
    public interface IEventsClient {
        /// <summary>
        /// Retrieve the list of known events related to the currently signed in user.
        /// </summary>
        /// <param name="source">
        /// Where to fetch data from. If ReadCacheOrNetwork, we may choose to not make a call if the
        /// cached data is new enough.
        /// </param>
        /// <param name="callback">Callback to report updated information.</param>
        void FetchAllEvents(
            DataSource source,
            Action<ResponseStatus, List<IEvent>> callback
        );

        /// <summary>
        /// Retrieve a specific event.
        /// </summary>
        /// <param name="source">
        /// Where to fetch data from. If ReadCacheOrNetwork, we may choose to not make a call if the
        /// cached data is new enough.
        /// </param>
        /// <param name="callback">Callback to report updated information.</param>
        void FetchEvent(
            DataSource source,
            string eventId,
            Action<ResponseStatus, IEvent> callback
        );

        /// <summary>
        /// Increments the steps for an event.
        /// </summary>
        /// <param name="eventId">Increment event identifier.</param>
        /// <param name="stepsToIncrement">Steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
