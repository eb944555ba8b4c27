// The start: boots the game, then runs each token in turn (see Scenes.Play).
Scenes.Play(args);
