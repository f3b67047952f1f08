// Called when the Facebook friends are collected, with the request the social window was opened for.
public delegate void SocialWindowCallback(RequestType requestType);
