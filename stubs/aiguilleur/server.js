// Stand-in for the Moneo Aiguilleur: the socket.io server that pushes Moneo events to the
// host (MoneoUtilities.ConnectToAiguilleur / MoneoAiguilleur). Not the real service.
//
// - Accepts the protocol of SocketIoClientDotNet 1.0.5 (Engine.IO 3, websocket).
// - The handshake query carries `token` and `idDestinataire`; the token is checked against
//   the Moneo REST stand-in (an authenticated request must succeed), else the connection is refused.
// - POST /evenement {"idDestinataire": "...", "evenement": {...}} relays the event to every
//   socket connected for that idDestinataire as `evenementMoneo`, a JSON string; it answers
//   the number of sockets reached.
//
// Usage: node server.js [port=5082] [moneoUrl=http://127.0.0.1:5080/]
const http = require('http');
const { Server } = require('socket.io');

const port = Number(process.argv[2] || 5082);
const moneoUrl = process.argv[3] || 'http://127.0.0.1:5080/';

function tokenValide(token) {
  return new Promise((resolve) => {
    const req = http.get(new URL('v2/validation/type', moneoUrl), { headers: { Authorization: token } },
      (res) => { res.resume(); resolve(res.statusCode === 200); });
    req.on('error', () => resolve(false));
  });
}

const server = http.createServer((req, res) => {
  if (req.method !== 'POST' || req.url !== '/evenement') {
    res.writeHead(404).end();
    return;
  }
  let texte = '';
  req.on('data', (c) => { texte += c; });
  req.on('end', () => {
    let corps;
    try { corps = JSON.parse(texte); } catch (e) { res.writeHead(400).end(); return; }
    const salle = io.sockets.adapter.rooms.get(String(corps.idDestinataire));
    io.to(String(corps.idDestinataire)).emit('evenementMoneo', JSON.stringify(corps.evenement));
    res.writeHead(200, { 'Content-Type': 'application/json' }).end(JSON.stringify({ envoyes: salle ? salle.size : 0 }));
  });
});

const io = new Server(server, { allowEIO3: true, cors: { origin: '*' } });

io.use(async (socket, next) => {
  const { token, idDestinataire } = socket.handshake.query;
  if (!token || !idDestinataire || !(await tokenValide(token))) {
    next(new Error('Jeton refusé'));
    return;
  }
  next();
});

io.on('connection', (socket) => {
  socket.join(String(socket.handshake.query.idDestinataire));
});

server.listen(port, '127.0.0.1', () => console.log(`aiguilleur stand-in on 127.0.0.1:${port}`));
