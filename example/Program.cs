// The start: boots the game, then runs each token in turn (see Scenes.Run).
Scenes.Boot();
foreach (var token in args) Scenes.Run(token);
