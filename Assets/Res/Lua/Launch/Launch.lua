-- The first Lua file the game runs: GameLaunch calls GameStart after the Lua engine is up,
-- and quitting or restarting calls DisposeGame.

function GameStart()
    print("GameStart")
end

function DisposeGame()
    print("DisposeGame")
end
